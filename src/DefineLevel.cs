/*
 * Holds the per-level enemy table. getDefineLevelByLevel maps a level number to four
 * DefineLevelItem entries, each with TOTAL_ENEMY, LIMIT_ENEMY_ACTIVE and TIMEDELAY_ADD_ENEMY.
 * Nothing is stored between calls: every call builds a fresh array from a hard-coded switch, so a
 * caller can change the result without affecting later calls. Levels 1 to 20 have their own cases,
 * and any other number returns the array unwritten.
 */
using UnityEngine.UI;
using UnityEngine;

public class DefineLevel : MonoBehaviour
{
    /// <summary>
    /// Returns a new four-entry array on every call and never null. Across all twenty cases the
    /// table keeps two rules: an entry whose TOTAL_ENEMY is 0 also has 0 in its other two fields,
    /// and LIMIT_ENEMY_ACTIVE never exceeds TOTAL_ENEMY. Keep both when adding or editing levels.
    /// </summary>
    public static DefineLevelItem[] getDefineLevelByLevel(int level)
    {
        // The length of 4 comes from this allocation, not from the level. Every case writes all
        // four slots, so indexes 0 to 3 are always present even when an entry is unused.
        DefineLevelItem[] mDefine = new DefineLevelItem[4];
        // No range check is made, so a level below 1 or above 20, including 0 and negative
        // numbers, goes to the default branch.
        switch (level)
        {
            // Level 1 uses only entry 0: 10 in total, at most 4 at once, delay 2. Entries 1 to 3
            // are all zero, so the level total is 10.
            case 1:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 4;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 0;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[2].TOTAL_ENEMY = 0;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                } break;

            // Level 2 keeps level 1's entry 0 and adds entry 1 with 5 total, limit 2 and delay 3,
            // giving 10 + 5 = 15 in total.
            case 2:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 4;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 5;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 3;

                    mDefine[2].TOTAL_ENEMY = 0;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;

            // Level 3 matches level 2 except that entry 1 doubles its TOTAL_ENEMY to 10, so the
            // level sums to 20 while entry 1 stays limited to 2 at once.
            case 3:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 4;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 10;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 3;

                    mDefine[2].TOTAL_ENEMY = 0;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;

            // Level 4 gives entries 0 and 1 identical settings of 8, 3 and 2, for 16 in total.
            // Entry 0 has a lower total and limit than in level 3.
            case 4:
                {
                    mDefine[0].TOTAL_ENEMY = 8;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 3;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 8;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 3;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 0;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;

            // Level 5 is the first to fill entry 2: 2 total, limit 1 and delay 4, the longest
            // delay so far. The sum is 10 + 5 + 2 = 17.
            case 5:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 3;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 5;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 2;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 4;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;

            // Level 6 spreads 18 evenly as 6 per entry over entries 0 to 2, each limited to 2.
            // Only entry 1 differs, with delay 3.
            case 6:
                {
                    mDefine[0].TOTAL_ENEMY = 6;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 6;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 3;

                    mDefine[2].TOTAL_ENEMY = 6;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;

            // Level 7 totals 10 + 6 + 8 = 24, with every active entry limited to 2. Entry 2 waits
            // 4, twice as long as the other two.
            case 7:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 6;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 8;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 4;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;

            // Level 8 falls in TOTAL_ENEMY (8, 6, 4) and in limit (3, 2, 1) while the delay rises
            // (2, 3, 4). The sum is 18.
            case 8:
                {
                    mDefine[0].TOTAL_ENEMY = 8;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 3;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 6;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 3;

                    mDefine[2].TOTAL_ENEMY = 4;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 4;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;
            // Level 9 sums 10 + 8 + 4 = 22, with all limits at 2 and entries 1 and 2 on delay 3.
            case 9:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 8;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 3;

                    mDefine[2].TOTAL_ENEMY = 4;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 3;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;

            // Level 10 gives entries 0 to 2 the same limit and delay of 2 and 2. Their totals of
            // 10, 8 and 6 add up to 24.
            case 10:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 8;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 6;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;

            // Level 11 is the first to fill all four entries. Entry 3 adds 2 at limit 1 with delay
            // 4, and the sum is 10 + 8 + 4 + 2 = 24.
            case 11:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 8;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 4;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[3].TOTAL_ENEMY = 2;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 4;
                }
                break;

            // Level 12 sums 10 + 10 + 6 + 4 = 30. Entry 3's delay of 5 ties with level 13 for the
            // largest delay in the table.
            case 12:
                {
                    mDefine[0].TOTAL_ENEMY = 10;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 10;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 6;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[3].TOTAL_ENEMY = 4;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 5;
                }
                break;

            // Level 13 lowers the sum to 20 (6, 6, 6, 2), and entry 0 starts with delay 3 instead
            // of the usual 2.
            case 13:
                {
                    mDefine[0].TOTAL_ENEMY = 6;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 3;

                    mDefine[1].TOTAL_ENEMY = 6;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 6;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 4;

                    mDefine[3].TOTAL_ENEMY = 2;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 5;
                }
                break;

            // Level 14 sums 8 + 8 + 6 + 4 = 26. Entry 2's delay of 1 is the shortest non-zero
            // delay anywhere in the table.
            case 14:
                {
                    mDefine[0].TOTAL_ENEMY = 8;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 8;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 6;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 1;

                    mDefine[3].TOTAL_ENEMY = 4;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 1;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 3;
                }
                break;

            // Level 15 leaves entry 2 at zero while entry 3 is set, so a level's active entries
            // need not be contiguous. Entry 1 holds 16 of the 24 total.
            case 15:
                {
                    mDefine[0].TOTAL_ENEMY = 4;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 16;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 4;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 0;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[3].TOTAL_ENEMY = 4;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 2;
                }
                break;
            // Level 16 puts 20 into each of entries 0 and 1, both with limit 4 and delay 2. Its
            // sum of 40 is the largest of all levels.
            case 16:
                {
                    mDefine[0].TOTAL_ENEMY = 20;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 4;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 20;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 4;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[2].TOTAL_ENEMY = 0;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;
            // Level 17 leaves entries 0 and 1 at zero and gives entries 2 and 3 each 10 total,
            // limit 3 and delay 2.
            case 17:
                {
                    mDefine[0].TOTAL_ENEMY = 0;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[1].TOTAL_ENEMY = 0;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[2].TOTAL_ENEMY = 10;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 3;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[3].TOTAL_ENEMY = 10;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 3;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 2;
                }
                break;
            // Level 18 fills only entry 3, with 20 total, limit 4 and delay 2. The other three
            // entries are zero.
            case 18:
                {
                    mDefine[0].TOTAL_ENEMY = 0;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[1].TOTAL_ENEMY = 0;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[2].TOTAL_ENEMY = 0;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[3].TOTAL_ENEMY = 20;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 4;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 2;
                }
                break;
            // Level 19 sets only entries 0 and 2, with totals of 6 and 4 for 10 overall, both at
            // limit 2 and delay 2.
            case 19:
                {
                    mDefine[0].TOTAL_ENEMY = 6;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[1].TOTAL_ENEMY = 0;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[2].TOTAL_ENEMY = 4;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 2;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 2;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;
            // Level 20 writes zero into every field of all four entries, so its TOTAL_ENEMY sum is
            // 0.
            case 20:
                {
                    mDefine[0].TOTAL_ENEMY = 0;
                    mDefine[0].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[0].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[1].TOTAL_ENEMY = 0;
                    mDefine[1].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[1].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[2].TOTAL_ENEMY = 0;
                    mDefine[2].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[2].TIMEDELAY_ADD_ENEMY = 0;

                    mDefine[3].TOTAL_ENEMY = 0;
                    mDefine[3].LIMIT_ENEMY_ACTIVE = 0;
                    mDefine[3].TIMEDELAY_ADD_ENEMY = 0;
                }
                break;
            // Leaves all four entries as the allocation created them, so an unknown level still
            // yields a four-entry array.
            default: { } break;

        }


        // The filled array is handed to the caller, and no reference to it is kept here.
        return mDefine;
    }
}
