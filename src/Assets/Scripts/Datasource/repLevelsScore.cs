/*
 * Maps a package and level pair to a fixed three-element int array by walking a chain of if tests,
 * one per pair, and returning a newly allocated array from the first test that matches. The table
 * covers packages 1 to 4 with levels 1 to 36 in each, and every other pair falls through to a
 * default at the end. repLevels calls the static method while loading a level and stores the
 * result in the board matrix's scoreDef. The class has no fields, so no state carries over between
 * calls.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, yet its only member is static, so the lookup is reached through the
/// class name and needs no instance on a GameObject.
/// </summary>
public class repLevelsScore : MonoBehaviour
{
    /// <summary>
    /// Elements 0 and 1 are equal in every row, the default included. In most table rows element 2
    /// is element 0 times 1.5, rounded up when a half remains: 4 gives 6, and 7 gives 10.5 and so
    /// 11. Package 2 levels 23 (21, 33) and 30 (17, 25) are the rows that do not fit that pattern.
    /// Each call returns a new array, so a caller that edits the result does not change what later
    /// calls return.
    /// </summary>
    public static int[] GetScoreDef(int packageId,int levelId)
    {
        // Package 1 block, levels 1 to 36 in order. The tests run top to bottom and the first true
        // one returns, so order matters only if a pair appears twice, in which case the later
        // entry could never be reached. Each test compares packageId again, so a lookup for
        // package 4 level 36 fails 143 tests before the 144th matches.
        if (packageId == 1 && levelId == 1)
        {
            return new int[] { 4, 4, 6 };
        }
        // Level 2 returns the same values as level 1; each call still gets its own array.
        if (packageId == 1 && levelId == 2)
        {
            return new int[] { 4, 4, 6 };
        }
        if (packageId == 1 && levelId == 3)
        {
            return new int[] { 6, 6, 9 };
        }
        if (packageId == 1 && levelId == 4)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 1 && levelId == 5)
        {
            return new int[] { 6, 6, 9 };
        }
        if (packageId == 1 && levelId == 6)
        {
            return new int[] { 5, 5, 8 };
        }
        if (packageId == 1 && levelId == 7)
        {
            // Level 7 drops back to the values of levels 1 and 2, so the values do not grow
            // steadily with levelId, and nothing here assumes that they do.
            return new int[] { 4, 4, 6 };
        }
        if (packageId == 1 && levelId == 8)
        {
            // Level 8 jumps from 4 to 15; 15 times 1.5 is 22.5, which rounds up to 23.
            return new int[] { 15, 15, 23 };
        }
        if (packageId == 1 && levelId == 9)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 1 && levelId == 10)
        {
            return new int[] { 6, 6, 9 };
        }
        if (packageId == 1 && levelId == 11)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 1 && levelId == 12)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 1 && levelId == 13)
        {
            return new int[] { 6, 6, 9 };
        }
        if (packageId == 1 && levelId == 14)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 1 && levelId == 15)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 1 && levelId == 16)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 1 && levelId == 17)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 1 && levelId == 18)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 1 && levelId == 19)
        {
            return new int[] { 12, 12, 18 };
        }
        if (packageId == 1 && levelId == 20)
        {
            // 18 times 1.5 is exactly 27, so no rounding applies; an even element 0 always gives a
            // whole result this way.
            return new int[] { 18, 18, 27 };
        }
        if (packageId == 1 && levelId == 21)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 1 && levelId == 22)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 1 && levelId == 23)
        {
            return new int[] { 15, 15, 23 };
        }
        if (packageId == 1 && levelId == 24)
        {
            // Levels 24 to 27 carry package 1's largest values, peaking at 26 for level 25, whose
            // element 2 of 39 is exactly 26 times 1.5.
            return new int[] { 24, 24, 36 };
        }
        if (packageId == 1 && levelId == 25)
        {
            return new int[] { 26, 26, 39 };
        }
        if (packageId == 1 && levelId == 26)
        {
            return new int[] { 25, 25, 38 };
        }
        if (packageId == 1 && levelId == 27)
        {
            // 21 times 1.5 is 31.5, rounded up to 32.
            return new int[] { 21, 21, 32 };
        }
        if (packageId == 1 && levelId == 28)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 1 && levelId == 29)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 1 && levelId == 30)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 1 && levelId == 31)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 1 && levelId == 32)
        {
            return new int[] { 21, 21, 32 };
        }
        if (packageId == 1 && levelId == 33)
        {
            return new int[] { 13, 13, 20 };
        }
        if (packageId == 1 && levelId == 34)
        {
            return new int[] { 18, 18, 27 };
        }
        if (packageId == 1 && levelId == 35)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 1 && levelId == 36)
        {
            // Last entry for package 1; package 1 level 37 matches nothing and falls through to
            // the default at the end.
            return new int[] { 23, 23, 35 };
        }
        // Package 2 block, levels 1 to 36. Its levels 1 and 2 share {4, 4, 6} with packages 1 and
        // 4, and its element 0 values climb as high as 23 at level 35.
        if (packageId == 2 && levelId == 1)
        {
            return new int[] { 4, 4, 6 };
        }
        if (packageId == 2 && levelId == 2)
        {
            return new int[] { 4, 4, 6 };
        }
        if (packageId == 2 && levelId == 3)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 2 && levelId == 4)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 2 && levelId == 5)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 2 && levelId == 6)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 2 && levelId == 7)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 2 && levelId == 8)
        {
            return new int[] { 14, 14, 21 };
        }
        if (packageId == 2 && levelId == 9)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 2 && levelId == 10)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 2 && levelId == 11)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 2 && levelId == 12)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 2 && levelId == 13)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 2 && levelId == 14)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 2 && levelId == 15)
        {
            return new int[] { 15, 15, 23 };
        }
        if (packageId == 2 && levelId == 16)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 2 && levelId == 17)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 2 && levelId == 18)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 2 && levelId == 19)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 2 && levelId == 20)
        {
            return new int[] { 13, 13, 20 };
        }
        if (packageId == 2 && levelId == 21)
        {
            return new int[] { 16, 16, 24 };
        }
        if (packageId == 2 && levelId == 22)
        {
            return new int[] { 13, 13, 20 };
        }
        if (packageId == 2 && levelId == 23)
        {
            return new int[] { 21, 21, 33 };
        }
        if (packageId == 2 && levelId == 24)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 2 && levelId == 25)
        {
            return new int[] { 15, 15, 23 };
        }
        if (packageId == 2 && levelId == 26)
        {
            return new int[] { 19, 19, 29 };
        }
        if (packageId == 2 && levelId == 27)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 2 && levelId == 28)
        {
            return new int[] { 14, 14, 21 };
        }
        if (packageId == 2 && levelId == 29)
        {
            return new int[] { 16, 16, 24 };
        }
        if (packageId == 2 && levelId == 30)
        {
            return new int[] { 17, 17, 25 };
        }
        if (packageId == 2 && levelId == 31)
        {
            return new int[] { 20, 20, 30 };
        }
        if (packageId == 2 && levelId == 32)
        {
            return new int[] { 16, 16, 24 };
        }
        if (packageId == 2 && levelId == 33)
        {
            return new int[] { 12, 12, 18 };
        }
        if (packageId == 2 && levelId == 34)
        {
            return new int[] { 17, 17, 26 };
        }
        if (packageId == 2 && levelId == 35)
        {
            // Package 2's largest row: 23 times 1.5 is 34.5, rounded up to 35.
            return new int[] { 23, 23, 35 };
        }
        if (packageId == 2 && levelId == 36)
        {
            return new int[] { 20, 20, 30 };
        }
        // Package 3 block, levels 1 to 36; it is the only package whose levels 1 and 2 do not
        // return {4, 4, 6}, starting instead at 5 and 7.
        if (packageId == 3 && levelId == 1)
        {
            return new int[] { 5, 5, 8 };
        }
        if (packageId == 3 && levelId == 2)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 3 && levelId == 3)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 3 && levelId == 4)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 3 && levelId == 5)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 3 && levelId == 6)
        {
            // The smallest values in the whole table: 3 times 1.5 is 4.5, rounded up to 5.
            return new int[] { 3, 3, 5 };
        }
        if (packageId == 3 && levelId == 7)
        {
            return new int[] { 6, 6, 9 };
        }
        if (packageId == 3 && levelId == 8)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 3 && levelId == 9)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 3 && levelId == 10)
        {
            return new int[] { 14, 14, 21 };
        }
        if (packageId == 3 && levelId == 11)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 3 && levelId == 12)
        {
            return new int[] { 13, 13, 20 };
        }
        if (packageId == 3 && levelId == 13)
        {
            return new int[] { 12, 12, 18 };
        }
        if (packageId == 3 && levelId == 14)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 3 && levelId == 15)
        {
            return new int[] { 12, 12, 18 };
        }
        if (packageId == 3 && levelId == 16)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 3 && levelId == 17)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 3 && levelId == 18)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 3 && levelId == 19)
        {
            return new int[] { 13, 13, 20 };
        }
        if (packageId == 3 && levelId == 20)
        {
            return new int[] { 21, 21, 32 };
        }
        if (packageId == 3 && levelId == 21)
        {
            return new int[] { 19, 19, 29 };
        }
        if (packageId == 3 && levelId == 22)
        {
            return new int[] { 17, 17, 26 };
        }
        if (packageId == 3 && levelId == 23)
        {
            return new int[] { 25, 25, 38 };
        }
        if (packageId == 3 && levelId == 24)
        {
            return new int[] { 15, 15, 23 };
        }
        if (packageId == 3 && levelId == 25)
        {
            return new int[] { 21, 21, 32 };
        }
        if (packageId == 3 && levelId == 26)
        {
            return new int[] { 12, 12, 18 };
        }
        if (packageId == 3 && levelId == 27)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 3 && levelId == 28)
        {
            return new int[] { 19, 19, 29 };
        }
        if (packageId == 3 && levelId == 29)
        {
            return new int[] { 20, 20, 30 };
        }
        if (packageId == 3 && levelId == 30)
        {
            return new int[] { 14, 14, 21 };
        }
        if (packageId == 3 && levelId == 31)
        {
            return new int[] { 21, 21, 32 };
        }
        if (packageId == 3 && levelId == 32)
        {
            return new int[] { 18, 18, 27 };
        }
        if (packageId == 3 && levelId == 33)
        {
            return new int[] { 18, 18, 27 };
        }
        if (packageId == 3 && levelId == 34)
        {
            // From level 34 on, package 3 holds element 0 values above 25: 31, 28 and 34 for
            // levels 34, 35 and 36.
            return new int[] { 31, 31, 47 };
        }
        if (packageId == 3 && levelId == 35)
        {
            return new int[] { 28, 28, 42 };
        }
        if (packageId == 3 && levelId == 36)
        {
            // {34, 34, 51} is the largest row in the table, shared with package 4 level 34; 34
            // times 1.5 is exactly 51.
            return new int[] { 34, 34, 51 };
        }
        // Package 4 block, levels 1 to 36, the last in the table; element 0 runs from 4 at levels
        // 1 and 2 up to 34 at level 34.
        if (packageId == 4 && levelId == 1)
        {
            return new int[] { 4, 4, 6 };
        }
        if (packageId == 4 && levelId == 2)
        {
            return new int[] { 4, 4, 6 };
        }
        if (packageId == 4 && levelId == 3)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 4 && levelId == 4)
        {
            return new int[] { 11, 11, 17 };
        }
        if (packageId == 4 && levelId == 5)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 4 && levelId == 6)
        {
            return new int[] { 6, 6, 9 };
        }
        if (packageId == 4 && levelId == 7)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 4 && levelId == 8)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 4 && levelId == 9)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 4 && levelId == 10)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 4 && levelId == 11)
        {
            return new int[] { 7, 7, 11 };
        }
        if (packageId == 4 && levelId == 12)
        {
            return new int[] { 8, 8, 12 };
        }
        if (packageId == 4 && levelId == 13)
        {
            // Levels 13, 14 and 15 all return {10, 10, 15}; repeated rows cause no conflict
            // because each test depends only on the pair, not on the values.
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 4 && levelId == 14)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 4 && levelId == 15)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 4 && levelId == 16)
        {
            // 5 times 1.5 is 7.5, rounded up to 8; this is the same row as package 1 level 6 and
            // package 3 level 1.
            return new int[] { 5, 5, 8 };
        }
        if (packageId == 4 && levelId == 17)
        {
            return new int[] { 12, 12, 18 };
        }
        if (packageId == 4 && levelId == 18)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 4 && levelId == 19)
        {
            return new int[] { 16, 16, 24 };
        }
        if (packageId == 4 && levelId == 20)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 4 && levelId == 21)
        {
            return new int[] { 16, 16, 24 };
        }
        if (packageId == 4 && levelId == 22)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 4 && levelId == 23)
        {
            return new int[] { 14, 14, 21 };
        }
        if (packageId == 4 && levelId == 24)
        {
            return new int[] { 10, 10, 15 };
        }
        if (packageId == 4 && levelId == 25)
        {
            return new int[] { 15, 15, 23 };
        }
        if (packageId == 4 && levelId == 26)
        {
            return new int[] { 18, 18, 27 };
        }
        if (packageId == 4 && levelId == 27)
        {
            return new int[] { 9, 9, 14 };
        }
        if (packageId == 4 && levelId == 28)
        {
            return new int[] { 12, 12, 18 };
        }
        if (packageId == 4 && levelId == 29)
        {
            // Every package 4 element 0 above 18 sits in levels 29 to 36; here 25 times 1.5 is
            // 37.5, rounded up to 38.
            return new int[] { 25, 25, 38 };
        }
        if (packageId == 4 && levelId == 30)
        {
            return new int[] { 26, 26, 39 };
        }
        if (packageId == 4 && levelId == 31)
        {
            return new int[] { 20, 20, 30 };
        }
        if (packageId == 4 && levelId == 32)
        {
            return new int[] { 21, 21, 32 };
        }
        if (packageId == 4 && levelId == 33)
        {
            return new int[] { 13, 13, 20 };
        }
        if (packageId == 4 && levelId == 34)
        {
            return new int[] { 34, 34, 51 };
        }
        if (packageId == 4 && levelId == 35)
        {
            return new int[] { 25, 25, 38 };
        }
        if (packageId == 4 && levelId == 36)
        {
            // Final table entry; package 4 level 37, like any pair not listed, falls through to
            // the default below.
            return new int[] { 26, 26, 39 };
        }
        // Default for any pair not in the table, such as packageId 0 or 5, levelId 0 or 37, or a
        // negative id. All three elements are 10 here, so unlike every table row, element 2 does
        // not exceed element 0.
        return new int[] { 10, 10, 10 };
    }
}
