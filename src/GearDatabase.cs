/*
 * Defines plain value records for gear, gear powers and colours, each with a static Invalid
 * instance that holds empty strings and empty collections rather than null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public struct GearConfig
{
    public string ID;
    public GearType GearType;
    public Rarity Rarity;
    public int Weight;
    public string Title;
    public string Description;
    public string RigSpritePath;
    public List<string> PowerIds;

    /// <summary>
    /// Copying this struct copies the list reference, so every copy of Invalid shares one PowerIds
    /// list; Weight is left at 0.
    /// </summary>
    public static GearConfig Invalid = new GearConfig() 
    { 
        ID = "invalid", 
        GearType = GearType.invalid, 
        Rarity = Rarity.invalid, 
        Title = string.Empty, 
        RigSpritePath = string.Empty, 
        Description = string.Empty,
        PowerIds = new List<string>() 
    };
}

public struct GearPowerConfig
{
    public bool Valid;
    public bool Passive;
    public List<GearType> Types;
    public Hashtable Data;

    /// <summary>
    /// Valid and Passive keep their default false here.
    /// </summary>
    public static GearPowerConfig Invalid = new GearPowerConfig() 
    { 
        Types = new List<GearType>(), 
        Data = new Hashtable() 
    };
}

public struct ColorConfig
{
    public string ColorID;
    public Color32 Color;
    public string ColorString;

    public static ColorConfig Invalid = new ColorConfig() 
    { 
        ColorID = "Invalid", 
        Color = new Color32(), 
        ColorString = "Invalid" 
    };
}

public partial class InviteLadderDatabase : IDatabase
{
}
