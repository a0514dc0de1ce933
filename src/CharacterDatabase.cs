using System;
using System.Collections.Generic;

public struct CharacterConfig
{
    public CharacterId ID;
    /// <summary>
    /// A JSON array of the character's special powers.
    /// </summary>
    public string PowersData;

    public static CharacterConfig Invalid = new CharacterConfig() { ID = CharacterId.invalid, PowersData = "[]" };
}

/// <summary>
/// One row per character, keyed by the CharacterId's name in the ID column.
/// </summary>
public class CharacterDatabase : SheetDatabase
{
    private readonly Dictionary<CharacterId, CharacterConfig> _configs = new Dictionary<CharacterId, CharacterConfig>();

    public override void ParseConfig(string config)
    {
        base.ParseConfig(config);
        _configs.Clear();
        for (int i = 0; i < Sheet.Count; i++)
        {
            CharacterId id;
            if (Enum.TryParse(Sheet.GetString(i, "ID"), out id))
                _configs[id] = new CharacterConfig() { ID = id, PowersData = Sheet.GetString(i, "PowersData") };
        }
    }

    /// <summary>
    /// Unknown and invalid ids give the config of invalid, with no powers.
    /// </summary>
    public CharacterConfig GetConfig(CharacterId id)
    {
        CharacterConfig config;
        return id != CharacterId.invalid && _configs.TryGetValue(id, out config) ? config : CharacterConfig.Invalid;
    }
}
