/*
 * Builds a Character from its config's PowersData JSON array via SpecialPowerFactory; an invalid
 * ID only logs a warning and still yields a Character.
 */
using MiniJSON;
using System.Collections;
using static Databases;

public static class CharacterFactory
{
    public static Character Create(CharacterId characterId, int level)
    {
        var powers = Json.Deserialize(CharacterDB.GetConfig(characterId).PowersData) as ArrayList;
        if (characterId == CharacterId.invalid)
        {
            UnityEngine.Debug.LogWarning("Unknown or invalid character ID " + characterId);
        }
        return new Character(characterId, level, SpecialPowerFactory.Create(level, powers));
    }
}
