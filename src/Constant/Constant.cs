/*
 * Enumerations for block kinds, camera motion, digger activity and block edges, with explicit
 * values from zero, so invalid, Stopped, idle and up are what default values read as.
 */
namespace Constant
{

    public enum BlockType
    {
        invalid = 0,
        dirt = 1,
        rock = 2,
        rockLvl2 = 3,
        rockLvl3 = 4,
        ladder = 5,
        invite = 6,
        coalBomb = 7,
        goldBomb = 8,
        air = 9,
    }

    public enum CameraState
    {
        Stopped = 0,
        Move = 1,
        Fast = 2,
    }

    public enum DiggerState
    {
        idle = 0,
        move = 1,
        Dig = 2,
    }

    public enum EdgeType
    {
        up = 0,
        down = 1,
        left = 2,
        right = 3,
    }
}
