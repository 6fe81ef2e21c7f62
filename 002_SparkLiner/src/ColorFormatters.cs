/*
 * Holds StringFormatter spans in order, merging touching spans of the same style as they are added
 * and recording each color used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SparkLiner
{
    public class ColorFormatters : System.Collections.CollectionBase
    {
        /// <summary>
        /// Distinct color indexes in first-seen order; Add updates it even when it merges, while
        /// Insert does not.
        /// </summary>
        private List<int> colorIndexList = new List<int>();
        public List<int> ColorIndexList
        {
            get { return colorIndexList; }
            set { colorIndexList = value; }
        }

        public int Add(StringFormatter item)
        {
            if (!colorIndexList.Contains(item.ColorIndex)) { colorIndexList.Add(item.ColorIndex); }

            // A span that starts right where the last one ends, with the same color, font and
            // size, lengthens the last one: From 3 Length 1 then From 4 Length 1 become From 3
            // Length 2, and Add returns the last index.
            if (Count > 0 && this[Count - 1].ColorIndex == item.ColorIndex && this[Count - 1].FontName == item.FontName && this[Count - 1].FontSize == item.FontSize 
                && this[Count - 1].From + this[Count - 1].Length == item.From)
            {
                this[Count - 1].Length += item.Length;
                return Count - 1;
            }

            return List.Add(item);
        }
      
        public void Insert(int index, StringFormatter item)
        {
            List.Insert(index, item);
        }

        public void Remove(StringFormatter item)
        {
            List.Remove(item);
        }

        public bool Contains(StringFormatter item)
        {
            return List.Contains(item);
        }

        public int IndexOf(StringFormatter item)
        {
            return List.IndexOf(item);
        }

        public void CopyTo(StringFormatter[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public StringFormatter this[int index]
        {
            get { return (StringFormatter)List[index]; }
            set { List[index] = value; }
        }

    }
}
