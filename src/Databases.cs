/*
 * Holds one shared static instance of each game data table and hands them out together, so they
 * can be loaded in one pass, with each table reporting a config name and parsing its own text.
 * KeyValueDatabase is one of those tables: it parses tab-separated Key and Value rows into a
 * string dictionary and converts values to the caller's type on request, falling back to a
 * default.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class Databases
{
    public static readonly BlockDatabase BlockDB = new BlockDatabase();
    public static readonly BoosterCardDatabase BoosterCardDB = new BoosterCardDatabase();
    public static readonly BoosterCardFusionDatabase BoosterCardFusionDB = new BoosterCardFusionDatabase();
    public static readonly CharacterDatabase CharacterDB = new CharacterDatabase();
    public static readonly ChestDatabase ChestDB = new ChestDatabase();
    public static readonly CollectionDatabase CollectionDB = new CollectionDatabase();
    public static readonly ColorDatabase ColorsDB = new ColorDatabase();
    public static readonly CreditsDatabase CreditsDB = new CreditsDatabase();
    public static readonly GearDatabase GearDB = new GearDatabase();
    public static readonly GearPowerDatabase GearPowerDB = new GearPowerDatabase();
    public static readonly InviteLadderDatabase InviteLaddersDB = new InviteLadderDatabase();
    public static readonly KeyValueDatabase KeyValueDB = new KeyValueDatabase();
    public static readonly LootDatabase LootDB = new LootDatabase();
    public static readonly MineDatabase MineDB = new MineDatabase();
    public static readonly MissionDatabase MissionDB = new MissionDatabase();
    public static readonly ModeDatabase ModeDB = new ModeDatabase();
    public static readonly PickDatabase PickDB = new PickDatabase();
    public static readonly PlayerLevelDatabase PlayerLevelDB = new PlayerLevelDatabase();
    public static readonly ProductDatabase ProductDB = new ProductDatabase();
    public static readonly RecipeDatabase RecipeDB = new RecipeDatabase();
    public static readonly RewardsDatabase RewardsDB = new RewardsDatabase();
    public static readonly SetPieceDatabase SetPieceDB = new SetPieceDatabase();
    public static readonly ShopDatabase ShopDB = new ShopDatabase();
    public static readonly SpecialOfferDatabase SpecialOfferDB = new SpecialOfferDatabase();
    public static readonly SpecialPowerDatabase SpecialPowerDB = new SpecialPowerDatabase();

    /// <summary>
    /// Builds a new list on each call, so callers may reorder or trim it without touching the
    /// static fields; each of the 25 static tables appears in it exactly once.
    /// </summary>
    public static List<IDatabase> GetAllDatabases()
    {
        List<IDatabase> list = new List<IDatabase>();
        // The order of this list is the order callers receive the tables.
        list.Add(LootDB);
        list.Add(RewardsDB);
        list.Add(SpecialPowerDB);
        list.Add(GearPowerDB);
        list.Add(BlockDB);
        list.Add(BoosterCardDB);
        list.Add(BoosterCardFusionDB);
        list.Add(CharacterDB);
        list.Add(ChestDB);
        list.Add(CollectionDB);
        list.Add(ColorsDB);
        list.Add(CreditsDB);
        list.Add(GearDB);
        list.Add(InviteLaddersDB);
        list.Add(KeyValueDB);

        list.Add(MineDB);
        list.Add(MissionDB);
        list.Add(ModeDB);
        list.Add(PickDB);
        list.Add(PlayerLevelDB);
        list.Add(ProductDB);
        list.Add(RecipeDB);
        list.Add(SetPieceDB);
        list.Add(ShopDB);
        list.Add(SpecialOfferDB);

        return list;
    }
}

public class KeyValueDatabase : IDatabase
{
    /// <summary>
    /// This is null until ParseConfig runs, so a Get before then throws inside the try for any key
    /// not in _override, logs the conversion warning and returns the default.
    /// </summary>
    private Dictionary<string, string> _data;
    /// <summary>
    /// Checked before _data, so an entry here wins over the parsed value for the same key.
    /// </summary>
    private Dictionary<string, string> _override = new Dictionary<string, string>();

    public KeyValueDatabase()
    {

    }

    /// <summary>
    /// Converts the stored string with Convert.ChangeType: for T as int, "42" yields 42, while
    /// "abc" throws FormatException and yields def with a warning; a missing key also returns def,
    /// but with a different warning.
    /// </summary>
    public T Get<T>(string key, T def)
    {
        try
        {
            if (_override.ContainsKey(key))
                return (T)Convert.ChangeType(_override[key], typeof(T));
            else if (_data.ContainsKey(key))
                return (T)Convert.ChangeType(_data[key], typeof(T));

            Debug.LogWarning("KeyValueDatabase: Missing key: " + key);
            return def;
        }
        catch (Exception)
        {
            Debug.LogWarning("KeyValueDatabase: Invalid conversion for key: " + key);
            return def;
        }
    }

    public string GetConfigName()
    {
        return "KeyValue";
    }

    /// <summary>
    /// Returns the live dictionary, not a copy, so caller changes affect later Get calls; it is
    /// null before ParseConfig.
    /// </summary>
    public Dictionary<string, string> GetContent()
    {
        return _data;
    }

    public void ParseConfig(string config)
    {
        // A fresh dictionary on each call, so reparsing drops keys from the previous config rather
        // than merging.
        _data = new Dictionary<string, string>();

        CSVData csvData = new CSVData(config, '\t');

        for (int i = 0; i < csvData.Count; i++)
        {
            string key = csvData.GetString(i, "Key");
            string value = csvData.GetString(i, "Value");
            // Rows with an empty Key are skipped; a repeated key makes Add throw, stopping the
            // parse with only the earlier rows stored.
            if (key != string.Empty)
                _data.Add(key, value);
        }
    }
}
