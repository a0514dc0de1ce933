using System.Collections.Generic;

public struct BoosterCardConfig
{
    public string ID;
    /// <summary>
    /// A JSON object: the card's special power, with an optional "ComboCardIds" array.
    /// </summary>
    public string PowerData;

    public static BoosterCardConfig Invalid = new BoosterCardConfig() { ID = "invalid", PowerData = "{}" };
}

/// <summary>
/// One row per card, keyed by the ID column.
/// </summary>
public class BoosterCardDatabase : SheetDatabase
{
    private readonly Dictionary<string, BoosterCardConfig> _configs = new Dictionary<string, BoosterCardConfig>();

    public override void ParseConfig(string config)
    {
        base.ParseConfig(config);
        _configs.Clear();
        for (int i = 0; i < Sheet.Count; i++)
        {
            string id = Sheet.GetString(i, "ID");
            if (id != string.Empty)
                _configs[id] = new BoosterCardConfig() { ID = id, PowerData = Sheet.GetString(i, "PowerData") };
        }
    }

    /// <summary>
    /// An unknown id gives the invalid config.
    /// </summary>
    public BoosterCardConfig GetConfig(string cardId)
    {
        BoosterCardConfig config;
        return cardId != null && _configs.TryGetValue(cardId, out config) ? config : BoosterCardConfig.Invalid;
    }
}
