/// <summary>
/// A config table that keeps its parsed sheet. Its sheet is the one named by its class name
/// without "Database", as "Block" for BlockDatabase.
/// </summary>
public abstract class SheetDatabase : IDatabase
{
    /// <summary>
    /// Null until ParseConfig runs; the card and character databases read their rows from it after
    /// calling the base ParseConfig.
    /// </summary>
    public CSVData Sheet { get; private set; }

    public string GetConfigName()
    {
        string name = GetType().Name;
        // Strips as many characters as "Database" has from the end, so SpecialPowerDatabase gives
        // SpecialPower.
        return name.Substring(0, name.Length - "Database".Length);
    }

    public virtual void ParseConfig(string config)
    {
        // The config text is tab-separated, with the column names on its first line; each call
        // replaces the previous sheet.
        Sheet = new CSVData(config, '\t');
    }
}

/// <summary>
/// These tables only keep the sheet; their rows are read through Sheet by row index and column
/// name.
/// </summary>
public class BlockDatabase : SheetDatabase { }
public class BoosterCardFusionDatabase : SheetDatabase { }
public class ChestDatabase : SheetDatabase { }
public class CollectionDatabase : SheetDatabase { }
public class ColorDatabase : SheetDatabase { }
public class CreditsDatabase : SheetDatabase { }
public class GearDatabase : SheetDatabase { }
public class GearPowerDatabase : SheetDatabase { }
public partial class InviteLadderDatabase : SheetDatabase { }
public class LootDatabase : SheetDatabase { }
public class MineDatabase : SheetDatabase { }
public class MissionDatabase : SheetDatabase { }
public class ModeDatabase : SheetDatabase { }
public class PickDatabase : SheetDatabase { }
public class PlayerLevelDatabase : SheetDatabase { }
public class ProductDatabase : SheetDatabase { }
public class RecipeDatabase : SheetDatabase { }
public class RewardsDatabase : SheetDatabase { }
public class SetPieceDatabase : SheetDatabase { }
public class ShopDatabase : SheetDatabase { }
public class SpecialOfferDatabase : SheetDatabase { }
public class SpecialPowerDatabase : SheetDatabase { }
