// Stand-in for AForge.Fuzzy, which some scripts import and none uses: NuGet serves no AForge.Fuzzy,
// so the namespace is declared empty.
namespace AForge.Fuzzy
{
}
