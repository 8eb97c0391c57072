// The host's part for the title scene: the objects that title_intro and title_intro_fade look for, with their
// Inspector fields set, and five seconds of frames played through the engine stand-in.
using System;
using UnityEngine;

GameObject title = new GameObject("Title");
GameObject[] flashes = new GameObject[4];
for (int i = 0; i < 4; i++)
{
	flashes[i] = new GameObject("Flash" + (i + 1));
	flashes[i].SetActive(false);
}
title_intro intro = title.AddComponent<title_intro>();
intro.TitleContainer = new GameObject("TitleContainer");
intro.TitleContainerSpeed = 2;
intro.FlashTime = 1;
(intro.Flash1Object, intro.Flash2Object, intro.Flash3Object, intro.Flash4Object) = (flashes[0], flashes[1], flashes[2], flashes[3]);
GameObject logo = new GameObject("TitleLogo");
logo.AddComponent<title_intro_fade>().SpriteComponent = logo.AddComponent<SpriteRenderer>();

bool[] reported = new bool[4];
for (int frame = 0; frame < 300; frame++)
{
	EngineHost.Play(1);
	for (int i = 0; i < 4; i++)
	{
		if (flashes[i].activeSelf && !reported[i]) Console.WriteLine("Flash" + (i + 1) + " on at " + Time.time.ToString("0.00") + " s");
		reported[i] |= flashes[i].activeSelf;
	}
}
Console.WriteLine("Level loaded: " + Application.loadedLevel);
