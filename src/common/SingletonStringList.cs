/*
 * Keeps one process-wide list of strings behind a private constructor, reached only through
 * GetInstance; the add and remove methods always return 0.
 */
using System;
using System.Collections.Generic;

namespace BelneRel.common
{
    class SingletonStringList
    {
        private static readonly SingletonStringList instance = new SingletonStringList();

        private List<String> list;

        private SingletonStringList()
        {
            list = new List<String>();
        }

        public static SingletonStringList GetInstance()
        {
            return instance;
        }

        public List<String> GetAll()
        {
            // Returns the live list itself, so changes a caller makes show up through GetLine and
            // the other members.
            return list;
        }

        public int AddLine(String line)
        {
            list.Add(line);

            return 0;
        }

        public String GetLine(int index)
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException here and in
            // RemoveLine.
            return list[index];
        }

        public int RemoveLine(int index)
        {
            list.RemoveAt(index);

            return 0;
        }

        public int RemoveAll()
        {
            list.Clear();

            return 0;
        }

    }
}
