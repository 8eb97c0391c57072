// Stand-in for UFE, the fighting engine that runs the battles; not rebuilt. Only the members the scripts call:
// the game mode, each player's CPU flag, the paused state, and a config ready at start.
public enum GameMode { VersusMode, TrainingRoom }

public class UFE
{
	public static GameMode gameMode;
	public static UFEConfig config = new UFEConfig();
	public static bool[] cpu = { false, true, true };
	public static bool paused;

	public static void SetCPU(int player, bool cpuToggle)
	{
		cpu[player] = cpuToggle;
	}

	public static void PauseGame(bool pause)
	{
		paused = pause;
	}
}

public class UFEConfig
{
	public CameraOptions cameraOptions = new CameraOptions();
	public FighterState player1Character = new FighterState();
	public FighterState player2Character = new FighterState();
}

public class CameraOptions
{
	public float maxDistance = 16;
}

public class FighterState
{
	public float currentLifePoints = 1000;
	public float currentGaugePoints;
}
