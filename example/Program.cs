using System;
using UnityEngine;

// The start: the game's scene, the player loop and the typed commands, one a line.
public static class Program
{
    public static void Main()
    {
        Host host = Host.Start();
        Console.WriteLine(host.Screen());
        while (!Application.QuitRequested)
        {
            Console.Write("> ");
            string line = Console.ReadLine();
            if (line == null)
            {
                break;
            }
            if (line.Trim().Length > 0)
            {
                Console.WriteLine(host.Run(line) ?? host.Screen());
            }
        }
    }
}
