/*
 * Exposes integer bit operations to Lua through SLua, along with a Hashtable factory and a
 * clipboard copy helper.
 */
using System.Collections;
using UnityEngine;
using SLua;

namespace sysutil
{
    [CustomLuaClass]
    public class Bitwise
    {
        public static int band(int a, int b)
        {
            return a & b;
        }

        public static int bnot(int x)
        {
            return ~x;
        }

        public static int bor(int a, int b)
        {
            return a | b;
        }

        public static int lshift(int x, int n)
        {
            // C# masks int shift counts to their low 5 bits, so lshift(1, 33) returns 2.
            return x << n;
        }

        public static int rshift(int x, int n)
        {
            // This is an arithmetic shift that keeps the sign, so rshift(-8, 1) is -4.
            return x >> n;
        }
    }

    [CustomLuaClass]
    public class SystemUtil
    {
        public static Hashtable hashTable()
        {
            return new Hashtable();
        }
        public static void copy(string text)
        {
            TextEditor te = new TextEditor();
            te.content = new GUIContent(text);
            // OnFocus selects all of the content, so Copy puts the whole text on the system
            // clipboard.
            te.OnFocus();
            te.Copy();
        }
    }
}
