// The start. A Unity game has no Main: the engine loads its scenes. This does the host's part on the
// engine stand-in: it builds the main menu and presses Play, then builds level 1, presses OK on the
// rank screen and the mission dialog as a player would, and runs frames until the level clock runs out.
using System;
using UnityEngine;

Engine.Reset ();
Console.WriteLine ("== main menu");
var menu = new Menu ();
Engine.Frame ();
menu.menu.PlayBtnClick ();
Engine.Frame ();

Console.WriteLine ("== level " + Application.loadedLevel);
var level = new Level (Application.loadedLevel);
Engine.Frame ();
Console.WriteLine ("rank screen: " + level.rank.rankScreen.activeSelf + ", mission dialog: " + level.gc.MissionDialoug.activeSelf + "; pressing OK on both");
level.rank.OkBtn ();
level.gc.OkBtnClick ();

string shown = null;
while (!level.gc.rewarded_menu.activeSelf && Time.time < 1000) {
	Engine.Frame (0.5f);
	string clock = level.minutes.text + ":" + level.seconds.text.PadLeft (2, '0');
	if (clock != shown && (clock.EndsWith ("0") || clock == "0:01")) Console.WriteLine ("clock " + clock);
	shown = clock;
}
Console.WriteLine ("rewarded menu open: " + level.gc.rewarded_menu.activeSelf + ", game over: " + GameController.isGameover + ", timeScale: " + Time.timeScale);
