// Starts the game on the engine stand-in and reads the host's commands from standard input.
using System;

Host.Start();
Console.Write(Host.Show());
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        Host.Command(line);
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
    Console.Write(Host.Show());
}
