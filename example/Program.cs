using System;

/// <summary>
/// Starts the game: loads its scene, then plays the commands read from standard input, one a line.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Host.Run(line);
        }
    }
}
