// The start: does the host's part that a Unity scene and the engine would do. It builds one level's
// objects in code, runs frames of 1/60 s, hands the hero into the finish trigger and prints what
// the project's own classes made of it. A second run starts from the save the first one left.
using System;
using UnityEngine;

public class Level
{
    public const float Step = 1 / 60f;

    public readonly GameObject Hero;
    public readonly LevelSpeed Speed;
    public readonly FinishStopper Finish;
    readonly GameObject umbrella;

    // Level 1-1: twenty coins, and the next level, 1-2, unlocked at the finish.
    public Level()
    {
        Host.Reset();
        GameObject save = new GameObject("PlayerData");
        save.AddComponent<PlayerData>();
        save.AddComponent<PlayerDataLoader>();
        foreach (string layer in new[] { "Layer_Game", "Layer_BG", "Layer_MG", "Layer_Extra", "Layer_Deco", "Layer_Particle" })
        {
            new GameObject(layer);
        }
        Hero = new GameObject("Mr.Paperbox");
        Hero.tag = "Paperbox";
        Hero.transform.position = new Vector2(-12, -2);
        Hero.AddComponent<Collider2D>();
        umbrella = new GameObject("Umbrella");
        umbrella.transform.position = new Vector2(-12, 8);
        umbrella.AddComponent<Umbrella>();
        Speed = new GameObject("LevelSpeed").AddComponent<LevelSpeed>();
        Speed.ShowTime = false;
        GameObject finish = new GameObject("Finish");
        Finish = finish.AddComponent<FinishStopper>();
        Finish.TotalCoins = 20;
        Finish.Coins_INT = 20;
        Finish.CurrentLevel = 11;
        Finish.NextLevel = 12;
        Finish.StrayDog = true;
        Finish.Stats = 3;
        finish.AddComponent<FinishLine>();
    }

    public float UmbrellaHeight => umbrella.transform.position.y - Hero.transform.position.y;

    public void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / Step); frame++)
        {
            Host.Frame(Step);
        }
    }

    // The hero reaches the finish line's trigger.
    public void Cross()
    {
        Finish.gameObject.SendMessage("OnTriggerEnter2D", Hero.GetComponent<Collider2D>());
    }

    static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            Application.persistentDataPath = args[0];
        }
        Level level = new Level();
        level.Run(4);
        Console.WriteLine($"Mr.Paperbox in place at x {level.Hero.transform.position.x:0.00}");
        Console.WriteLine($"Scrolling at speed {level.Speed.gameSpeedInCode}");
        Console.WriteLine($"Umbrella {level.UmbrellaHeight:0.00} over him");
        level.Cross();
        level.Run(4);
        Console.WriteLine($"Finish crossed: {PlayerData.control.PlayerCoins} coins, level {PlayerData.control.PlayerLevel} saved");
        Console.WriteLine($"Save in {Application.persistentDataPath}");
    }
}
