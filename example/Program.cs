using System;
using UnityEngine;

/// <summary>
/// Starts the menu on a screen of 1280x720, or of the width and height given, and turns each
/// typed line into a click: a button's name, or the pixels "x y" from the bottom left.
/// </summary>
public class Program {
	static void Main (string[] args) {
		int width = args.Length == 2 ? int.Parse(args[0]) : Screen.width;
		int height = args.Length == 2 ? int.Parse(args[1]) : Screen.height;
		MenuScene.Load(width, height);
		Engine.Run(2);
		Console.WriteLine("Menu started: type a button's name or \"x y\" to click there.");
		string line;
		while ((line = Console.ReadLine()) != null) {
			line = line.Trim();
			if (line != "") Console.WriteLine(MenuScene.Click(line));
		}
	}
}
