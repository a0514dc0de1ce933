using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A special power at a level. Its data is the JSON object that describes it, whose "Type" names
/// its PowerType.
/// </summary>
public class SpecialPower
{
    public readonly PowerType Type;
    public readonly Hashtable Data;
    public readonly int Level;

    public SpecialPower(PowerType type, Hashtable data, int level)
    {
        Type = type;
        Data = data;
        Level = level;
    }
}

public static class SpecialPowerFactory
{
    /// <summary>
    /// One power for each object of the array; null gives none.
    /// </summary>
    public static List<SpecialPower> Create(int level, ArrayList powers)
    {
        List<SpecialPower> list = new List<SpecialPower>();
        if (powers != null)
        {
            foreach (object data in powers)
            {
                if (data is Hashtable)
                    list.Add(CreatePower(level, (Hashtable)data));
            }
        }
        return list;
    }

    /// <summary>
    /// The power the object describes.
    /// </summary>
    public static List<SpecialPower> Create(int level, Hashtable power)
    {
        return new List<SpecialPower>() { CreatePower(level, power) };
    }

    private static SpecialPower CreatePower(int level, Hashtable data)
    {
        PowerType type;
        if (!Enum.TryParse(Convert.ToString(data["Type"]), out type) || !Enum.IsDefined(typeof(PowerType), type))
            type = PowerType.invalid;
        return new SpecialPower(type, data, level);
    }
}

public class Character
{
    public readonly CharacterId Id;
    public readonly int Level;
    public readonly List<SpecialPower> Powers;

    public Character(CharacterId id, int level, List<SpecialPower> powers)
    {
        Id = id;
        Level = level;
        Powers = powers;
    }
}

public class BoosterCard
{
    public static readonly BoosterCard Invalid = new BoosterCard("invalid", 0, new List<SpecialPower>());

    public readonly string Id;
    public readonly int Level;
    public readonly List<SpecialPower> Powers;

    public BoosterCard(string id, int level, List<SpecialPower> powers)
    {
        Id = id;
        Level = level;
        Powers = powers;
    }
}
