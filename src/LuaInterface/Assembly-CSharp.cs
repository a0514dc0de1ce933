/*
 * Shared game enums, config structs and interfaces, plus declarations for the Lua binding, a
 * SevenZip coder and Spark nodes, events and wire types. None of them holds behaviour. Where an
 * enum ends with invalid, that member's value comes after every real member, while the default
 * value is still the first member.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Each nonzero member is a distinct single bit, from soft (bit 0) up to lightning (bit 32), so
/// flags combine with | and are tested with &amp;; for example hard | metal is 66, and lightning at
/// 4294967296 needs the ulong base type.
/// </summary>
public enum BlockFlag : ulong
{
	arrow = 1048576uL,
	bank = 2097152uL,
	barrier = 8uL,
	bomb = 65536uL,
	chest = 16uL,
	coal = 32uL,
	convert = 268435456uL,
	crate = 1024uL,
	crystal = 128uL,
	deco = 2048uL,
	drill = 524288uL,
	dynamite = 131072uL,
	filler = 4uL,
	gas = 1073741824uL,
	grenade = 262144uL,
	hard = 2uL,
	heal = 8388608uL,
	lightning = 4294967296uL,
	magnet = 16777216uL,
	metal = 64uL,
	none = 0uL,
	pet = 134217728uL,
	powerup = 4096uL,
	precious = 256uL,
	rigged = 4194304uL,
	ruby = 512uL,
	shuffle = 536870912uL,
	sign = 8192uL,
	soft = 1uL,
	strength = 33554432uL,
	system = 32768uL,
	time = 67108864uL,
	visual = 16384uL,
	worm = 2147483648uL
}

/// <summary>
/// Values count up from zero in order, so boy is 0 and the default, and invalid is 27.
/// </summary>
public enum CharacterId
{
	boy,
	droid,
	girl,
	goblin,
	mummy,
	viking,
	pilgrim,
	demoDan,
	ancientOne,
	santa,
	cupid,
	swan,
	jane,
	brock,
	sassy,
	bunnyPenny,
	bunnyHunter,
	knightPenny,
	knightHunter,
	aziz,
	candyWorker,
	darkHunter,
	fishboy,
	horuChan,
	joey,
	Pirate,
	zombie,
	invalid
}

/// <summary>
/// Ties a block type to a reward id and descriptive text; as a struct it is copied on assignment.
/// </summary>
public struct ChestConfig
{
	public Constant.BlockType BlockType;

	public string RewardId;

	public string Description;
}

/// <summary>
/// invalid is 4 and boots is the default 0.
/// </summary>
public enum GearType
{
	boots,
	gloves,
	hat,
	mask,
	invalid
}

/// <summary>
/// Config contract: an implementer names its config through GetConfigName and fills itself from the
/// config text passed to ParseConfig.
/// </summary>
public interface IDatabase
{
	string GetConfigName();

	void ParseConfig(string config);
}

public enum Language
{
	None,
	zh_CN,
	en_US
}

public struct LootConfig
{
	public string ItemID;

	public float Value;

	public string Texture;

	public string CollectionID;

	public LootType LootType;

	public string Title;
}

public enum LootType
{
	ore,
	oreCoal,
	oreMetal,
	oreCrystal,
	orePrecious,
	util,
	artifact,
	chest,
	energyUpgrade,
	factory,
	key,
	ruby,
	cash,
	invalid
}

/// <summary>
/// Unlike the enums that end in invalid, Invalid here is 0 and so the default.
/// </summary>
public enum MissionType
{
	Invalid,
	Gather,
	Use,
	Destroy
}

public enum ModeCategory
{
	adventure,
	special,
	tutorial,
	tutorialReplay,
	visit,
	invalid
}

public enum ModeConfigExtraType
{
	Invalid,
	AllowsCrushing,
	Cards,
	ContentDestinationCompact,
	DoCharactersPass,
	DoFirstLineGiftsPass,
	DoFriendsPass,
	EndGameAnim,
	EndGameBlockType,
	EndGameRewardIds,
	Mission,
	PickDamageOnHit,
	PickID,
	Popups,
	UseCustomLoadout,
	UseFixedSeed,
	UseRecovery,
	XPBoost
}

public enum PowerType
{
	distribution,
	loot,
	loot_chest,
	rigged,
	healing,
	healing_ore,
	healing_hit,
	healing_loot,
	bomb,
	salesman,
	bonus_heal,
	bonus_heal_all,
	bonus_grenade,
	bonus_gas,
	bonus_bomb,
	bonus_dynamite,
	bonus_drill,
	bonus_explosive_drill,
	bonus_shuffle_dynamite,
	bonus_bank,
	bonus_worm,
	bonus_lightning,
	bonus_ore_crate,
	bonus_artifact_crate,
	bonus_explosion,
	bonus_xp,
	bonus_loot,
	bonus_loot_type,
	bonus_timed,
	bonus_convert_block,
	bonus_convert_loot,
	bonus_drop,
	powerup,
	misc_durability,
	misc_radar,
	misc_dark_pact,
	misc_hit,
	misc_free_break,
	misc_magnet,
	misc_radar_air,
	misc_glow,
	misc_last_hit,
	misc_shockwave,
	misc_chain_lightning,
	boost_loot_value,
	crate_extra_grenade,
	random_loot,
	crate_bank,
	crate_bomb,
	crate_grenade,
	crate_drill,
	crate_explosive_drill,
	crate_dynamite,
	crate_gas,
	crate_dynamite_arrow,
	crate_worm,
	convert_block,
	crate_lightning,
	invalid
}

public struct Range
{
	public int min;

	public int max;
}

public enum Rarity
{
	common,
	rare,
	epic,
	legendary,
	invalid
}

public enum SpecialPowerTriggerType
{
	basic,
	blockGeneration,
	blockExposed,
	blockReached,
	blockHit,
	blockDestroyed,
	lootGathered
}

namespace LuaInterface
{
	/// <summary>
	/// Values 0 to 7 in declaration order, matching the option codes passed to the Lua C API's
	/// lua_gc.
	/// </summary>
	public enum LuaGCOptions
	{
		LUA_GCSTOP,
		LUA_GCRESTART,
		LUA_GCCOLLECT,
		LUA_GCCOUNT,
		LUA_GCCOUNTB,
		LUA_GCSTEP,
		LUA_GCSETPAUSE,
		LUA_GCSETSTEPMUL
	}

	/// <summary>
	/// Starts at 1 because Lua reports success as 0, which has no member here; the rest follow as 2
	/// to 5.
	/// </summary>
	public enum LuaThreadStatus
	{
		LUA_YIELD = 1,
		LUA_ERRRUN,
		LUA_ERRSYNTAX,
		LUA_ERRMEM,
		LUA_ERRERR
	}

	/// <summary>
	/// LUA_TNONE is -1 and the others count up from LUA_TNIL at 0, the type codes Lua's lua_type
	/// returns.
	/// </summary>
	public enum LuaTypes
	{
		LUA_TNONE = -1,
		LUA_TNIL,
		LUA_TBOOLEAN,
		LUA_TLIGHTUSERDATA,
		LUA_TNUMBER,
		LUA_TSTRING,
		LUA_TTABLE,
		LUA_TFUNCTION,
		LUA_TUSERDATA,
		LUA_TTHREAD
	}

	/// <summary>
	/// Signature of a C function callable from Lua: it receives the lua_State pointer and returns
	/// how many results it pushed.
	/// </summary>
	public delegate int LuaCSFunction(IntPtr luaState);

	public delegate string LuaChunkReader(IntPtr luaState, ref ReaderInfo data, ref uint size);

	public delegate int LuaFunctionCallback(IntPtr luaState);

	public struct ReaderInfo
	{
		public string chunkData;

		public bool finished;
	}
}

namespace Assets.Scripts.Core.Base
{
	public delegate void ChangedEventHandler(object sender, EventArgs e);
}

namespace SevenZip
{
	public enum CoderPropID
	{
		DefaultProp,
		DictionarySize,
		UsedMemorySize,
		Order,
		BlockSize,
		PosStateBits,
		LitContextBits,
		LitPosBits,
		NumFastBytes,
		MatchFinder,
		MatchFinderCycles,
		NumPasses,
		Algorithm,
		NumThreads,
		EndMarker
	}

	public interface ICodeProgress
	{
		void SetProgress(long inSize, long outSize);
	}
	public interface ICoder
	{
		void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress);
	}

	public interface ISetCoderProperties
	{
		void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
	}
	public interface ISetDecoderProperties
	{
		void SetDecoderProperties(byte[] properties);
	}
	public interface IWriteCoderProperties
	{
		void WriteCoderProperties(Stream outStream);
	}
}

namespace SevenZip.CommandLineParser
{
	public enum SwitchType
	{
		Simple,
		PostMinus,
		LimitedPostString,
		UnLimitedPostString,
		PostChar
	}
}

namespace SevenZip.Compression.LZ
{
	interface IInWindowStream
	{
		void SetStream(System.IO.Stream inStream);
		void Init();
		void ReleaseStream();
		Byte GetIndexByte(Int32 index);
		UInt32 GetMatchLen(Int32 index, UInt32 distance, UInt32 limit);
		UInt32 GetNumAvailableBytes();
	}

	/// <summary>
	/// Adds match search: Create sizes the buffers, GetMatches fills distances and returns a count,
	/// and Skip advances num bytes without searching.
	/// </summary>
	interface IMatchFinder : IInWindowStream
	{
		void Create(UInt32 historySize, UInt32 keepAddBufferBefore,UInt32 matchMaxLen, UInt32 keepAddBufferAfter);
		UInt32 GetMatches(UInt32[] distances);
		void Skip(UInt32 num);
	}
}

namespace Spark
{
	public enum BBNodeTypes
	{
		Text,
		Tag,
		Document
	}

	public enum Endian
	{
		BIG_ENDIAN,
		LITTLE_ENDIAN
	}

	/// <summary>
	/// Adds no members; it only names List&lt;BBNodeAttribute&gt;.
	/// </summary>
	public class BBNodeAttributeList : List<BBNodeAttribute>
	{
	}

	/// <summary>
	/// Listeners are keyed by event type string and carry a priority; the generic overloads accept
	/// handlers for a SparkEvent subtype.
	/// </summary>
	public interface IEventDispatcher
	{
		void AddEventListener(string type, Action<SparkEvent> listener, int priority);

		void AddEventListener<T>(string type, Action<T> listener, int priority) where T : SparkEvent;

		void RemoveEventListener(string type, Action<SparkEvent> listener);

		void RemoveEventListener<T>(string type, Action<T> listener) where T : SparkEvent;

		void RemoveEventListeners(string type);

		bool HasEventListener(string type);

		void DispatchEvent(SparkEvent evt);
	}
}

namespace Spark.ProtoBuf
{
	/// <summary>
	/// Values 0 to 5 follow the protobuf wire type numbers; the group types are marked obsolete
	/// because protobuf groups are deprecated.
	/// </summary>
	public enum WireType
	{
		Variant,
		Fixed64,
		String,
		[Obsolete]
		StartGroup,
		[Obsolete]
		EndGroup,
		Fixed32
	}
}
