/*
 * Decodes the remark segment of a colon-delimited stock record into display labels, with one
 * attribute per 1-based character position. Most getters call GetRemarks2Char once for each
 * position they need. Where a code spans several slots, they join the characters into a key, then
 * map the key through a switch and fall back to a fixed default when nothing matches.
 * GetNotasiKhusus and GetWatchlist instead scan a range of positions themselves, and
 * GetNotasiKhususRemark expands the letters from GetNotasiKhusus into text. GetIndex builds a
 * '|'-terminated list from the board and index positions, and GetDetailName can turn each item of
 * that list into a long name. The methods read and write no fields and re-split the record on
 * every call, so they can be called in any order.
 */
using System;
using System.Linq;

namespace TALRANIA.Net
{
    /// <summary>
    /// Decodes the remark field of a stock record. The field is the text after the first ':' and
    /// each character position (counted from 1) carries one attribute. Every getter takes the whole
    /// raw record and picks out its own positions, so callers never split the field themselves.
    /// </summary>
    class Remarks2
    {
        /// <summary>
        /// Grouped in the order the index-digit decoders emit them: positions 6, 7, 8, 9 and 10
        /// each cover five entries, in this order. The board codes DBX and MBX come last. GetBoard
        /// can also return ACX, which is not in this list.
        /// </summary>
        public static String[] ListIndex = new String[] { "COMPOSITE", "LQ45", "JII", "KOMPAS100", "BISNIS-27", "PEFINDO25", "SRI-KEHATI", "ISSI", "IDX30", "INFOBANK15", "SMinfra18", "MNC36", "Investor33", "I-GRADE", "IDXSMC-COM", "IDXSMC-LIQ", "IDXHIDIV20", "IDXBUMN20", "JII70", "IDX80", "IDXV30", "IDXG30", "IDXQ30", "IDXESGL", "DBX", "MBX" };

        /// <summary>
        /// Kept in alphabetical order. These are the labels GetSector returns for digit codes 1-9,
        /// plus COMPOSITE, which GetSector never returns.
        /// </summary>
        public static String[] ListSector = new String[] { "AGRI", "BASIC-IND", "COMPOSITE", "CONSUMER", "FINANCE", "INFRASTRUC", "MANUFACTUR", "MINING", "MISC-IND", "PROPERTY", "TRADE" };

        /// <summary>
        /// The order matches GetSector's letter codes A through K, then Z. For example, the sixth
        /// entry IDXHEALTH is code F. Keep the two in step when adding a sector.
        /// </summary>
        public static String[] ListSectorNew = new String[] { "IDXENERGY", "IDXBASIC", "IDXINDUST", "IDXNONCYC", "IDXCYCLIC", "IDXHEALTH", "IDXFINANCE", "IDXPROPERT", "IDXTECHNO", "IDXINFRA", "IDXTRANS", "IDXINVEST" };

        /// <summary>
        /// Returns the single character at 1-based position pos of the segment after the first ':'.
        /// It returns "" for null or empty input, input without ':', a position past the end, or a
        /// '-' placeholder. Segments after a second ':' are ignored. Example: "BBCA:CDM0" with pos
        /// 3 gives "M", and with pos 9 gives "".
        /// </summary>
        static String GetRemarks2Char(String data, int pos)
        {
            // IsNullOrEmpty runs first so that Split is never called on null, which would throw a
            // NullReferenceException.
            if (String.IsNullOrEmpty(data))
                return "";

            // Never true once IsNullOrEmpty has passed; it stays as a guard.
            if (data.Length < 1)
                return "";

            // With two colons in a row, as in "BBCA::", parsed[1] is the empty string, so the loop
            // never runs and every position reads as "".
            String[] parsed = data.Split(':');
            // Without a ':' there is no remark segment, so every attribute reads as blank rather
            // than throwing.
            if (parsed.Length < 2)
                return "";

            // res stays "" unless the matching slot holds a real character, so it also serves as
            // the not-found result returned after the loop.
            String res = "";
            // counter names the 1-based position of the character being examined. It is advanced
            // only after the comparison, so the first character is position 1.
            int counter = 1;
            String remarks = parsed[1];

            // Trace for "BBCA:CDM0" with pos 2: 'C' is checked at counter 1 and skipped, then 'D'
            // matches at counter 2 and "D" is returned. Characters after pos are never visited.
            foreach (char i in remarks)
            {
                // Positions start at 1, so pos 0 or a negative pos never matches and always yields
                // "".
                if (counter == pos)
                {
                    // '-' marks an unset slot. It becomes "" so the callers' switches fall through
                    // to their blank default.
                    if (i != '-')
                        res = "" + i;
                    // Returning here covers both outcomes at the target slot: the character
                    // itself, or "" when the slot holds '-'.
                    return res;
                }
                counter++;
            }
            // Reached only when the segment has fewer than pos characters or pos is below 1, and
            // res is still "" then.
            return res;
        }

        /// <summary>
        /// Positions 1 and 2 together form the corporate-action code, for example "CD". If either
        /// slot is '-' or missing, the key is shorter than two characters, matches no case, and the
        /// result is "".
        /// </summary>
        public static String GetCorporateAction(String data)
        {
            // Both calls read the raw record in data before the assignment replaces it with the
            // two-character key. Overwriting the parameter therefore loses nothing the switch
            // needs.
            data = GetRemarks2Char(data, 1) + GetRemarks2Char(data, 2);

            // Stays "" whenever the switch matches no case, including the short keys produced by
            // blank slots.
            String res = "";

            // Unknown codes give "" rather than an error, so a new exchange code shows as blank
            // until it is added here.
            switch (data)
            {
                // Cum codes begin with C and ex codes with X, and the second letter picks the same
                // kind of action in both groups. So CD pairs with XD, CB with XB, CR with XR and
                // CA with XA.
                case "CD":
                    res = "Cum Dividen";
                    break;
                case "CB":
                    res = "Cum Bonus";
                    break;
                case "CR":
                    res = "Cum HMETD";
                    break;
                case "CA":
                    res = "Cum Dividen Tunai/Saham/Bonus";
                    break;
                case "XD":
                    res = "Ex Dividen";
                    break;
                case "XB":
                    res = "Ex Bonus";
                    break;
                case "XR":
                    res = "Ex HMETD";
                    break;
                case "XA":
                    res = "Ex Dividen Tunai/Saham/Bonus";
                    break;
                // SS and RS stand outside that C/X pattern, because the whole two-letter pair is
                // the code.
                case "SS":
                    res = "Stock Split";
                    break;
                case "RS":
                    res = "Reverse Stock Split";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 3 is the margin status. An unset or unknown value gives "".
        /// </summary>
        public static String GetMargin(String data)
        {
            // GetMarginFlag reads this same slot, so a letter added here that should count as
            // margin also needs a case there.
            data = GetRemarks2Char(data, 3);

            String res = "";

            // Matching is case-sensitive, so a lowercase letter falls through to "".
            switch (data)
            {
                case "M":
                    res = "Margin";
                    break;
                case "S":
                    res = "Margin & Short";
                    break;
                case "U":
                    res = "Non Margin";
                    break;
                // D has a label here, but GetMarginFlag still returns "0" for it, as it does for
                // U.
                case "D":
                    res = "Efek tidak dijamin";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 3 again, reduced to "1" when the stock allows margin (M or S) and "0" for
        /// everything else, including blank or unknown values.
        /// </summary>
        public static String GetMarginFlag(String data)
        {
            data = GetRemarks2Char(data, 3);

            // The default "0" covers blank slots, '-' placeholders, U, D and any unknown
            // character.
            String res = "0";

            switch (data)
            {
                // M and S share the result "1", and every other value keeps the default.
                case "M":
                    res = "1";
                    break;
                case "S":
                    res = "1";
                    break;

            }

            return res;
        }

        /// <summary>
        /// Position 4 is the pre-opening slot. Any value other than the letter 'O', including
        /// blank, reads as "Non Pre Opening".
        /// </summary>
        public static String GetPreOp(String data)
        {
            // Reads the same slot as GetPreOpFlag, which tests the same single value.
            data = GetRemarks2Char(data, 4);

            // Starts from the non-pre-opening label, so any value other than an exact match keeps
            // it.
            String res = "Non Pre Opening";

            // The comparison is ordinal and case-sensitive, so "o" and the digit "0" both keep the
            // default.
            if (data == "O")
                res = "Pre Opening";

            return res;
        }

        /// <summary>
        /// Reads position 4 like GetPreOp, and likewise matches against the letter 'O'. The flag
        /// is "1" only for that character and "0" otherwise.
        /// </summary>
        public static String GetPreOpFlag(String data)
        {
            // Same slot and same test as GetPreOp, so the two always agree: "1" here exactly when
            // GetPreOp returns "Pre Opening".
            data = GetRemarks2Char(data, 4);

            String res = "0";

            if (data == "O")
                res = "1";

            return res;
        }

        /// <summary>
        /// Position 5 is the board. The label ends in '|' so it can be prefixed directly to the
        /// index list built in GetIndex. Unknown values give "".
        /// </summary>
        public static String GetBoard(String data)
        {
            // GetIndex calls this first, so the board label becomes the first item of the index
            // list.
            data = GetRemarks2Char(data, 5);

            String res = "";

            switch (data)
            {
                // Code 1 gives MBX and code 2 gives DBX. ListIndex holds them as DBX then MBX, so
                // its order is not the code order.
                case "1":
                    res = "MBX|";
                    break;
                case "2":
                    res = "DBX|";
                    break;
                // ACX has no case in GetDetailName, so passing this item there gives "".
                case "3":
                    res = "ACX|";
                    break;
            }

            // Unknown or blank board values give "", so GetIndex then starts directly with the
            // position 6 memberships.
            return res;
        }

        /// <summary>
        /// Builds a '|'-terminated list: the board first, then the memberships from positions 6 to
        /// 10 in that order. Example: board "2" and position 6 "6", with the rest blank, gives
        /// "DBX|COMPOSITE|LQ45|". Splitting on '|' leaves a trailing empty item. Positions 11-14
        /// are not included.
        /// </summary>
        public static String GetIndex(String data)
        {
            // Each part is either "" or ends in '|', so blank positions add nothing and no empty
            // item appears between neighbours. Example: board "1", position 7 "F" and the rest
            // blank give "MBX|IDX30|INFOBANK15|". Only position 10 can add empty items, through
            // its fifth member.
            String res = GetBoard(data) + GetIndexDigit6(data) + GetIndexDigit7(data) + GetIndexDigit8(data) + GetIndexDigit9(data) + GetIndexDigit10(data);
            return res;
        }

        public static String GetIndexDigit6(String data)
        {
            // Reads the raw character. '-' and missing slots come back as "" and match no case
            // below.
            data = GetRemarks2Char(data, 6);

            String res = "";

            // Characters outside the 31 codes, such as I, O, Y, Z or lowercase letters, fall
            // through and give "".
            switch (data)
            {
                case "1":
                    res = "COMPOSITE|";
                    break;
                case "2":
                    res = "LQ45|";
                    break;
                case "3":
                    res = "JII|";
                    break;
                case "4":
                    res = "KOMPAS100|";
                    break;
                case "5":
                    res = "BISNIS-27|";
                    break;
                // Pairs follow the lexicographic order of member positions. 6-9 pair the first
                // member with the second to fifth, A-C the second with the third to fifth, D-E the
                // third with the fourth and fifth, and F the fourth with the fifth.
                case "6":
                    res = "COMPOSITE|LQ45|";
                    break;
                case "7":
                    res = "COMPOSITE|JII|";
                    break;
                case "8":
                    res = "COMPOSITE|KOMPAS100|";
                    break;
                case "9":
                    res = "COMPOSITE|BISNIS-27|";
                    break;
                case "A":
                    res = "LQ45|JII|";
                    break;
                case "B":
                    res = "LQ45|KOMPAS100|";
                    break;
                case "C":
                    res = "LQ45|BISNIS-27|";
                    break;
                case "D":
                    res = "JII|KOMPAS100|";
                    break;
                case "E":
                    res = "JII|BISNIS-27|";
                    break;
                case "F":
                    res = "KOMPAS100|BISNIS-27|";
                    break;
                case "G":
                    res = "COMPOSITE|LQ45|JII|";
                    break;
                case "H":
                    res = "COMPOSITE|LQ45|KOMPAS100|";
                    break;
                case "J":
                    res = "COMPOSITE|LQ45|BISNIS-27|";
                    break;
                case "K":
                    res = "COMPOSITE|JII|KOMPAS100|";
                    break;
                case "L":
                    res = "COMPOSITE|JII|BISNIS-27|";
                    break;
                case "M":
                    res = "COMPOSITE|KOMPAS100|BISNIS-27|";
                    break;
                // The letter O is skipped as well, so N is followed by P.
                case "N":
                    res = "LQ45|JII|KOMPAS100|";
                    break;
                case "P":
                    res = "LQ45|JII|BISNIS-27|";
                    break;
                case "Q":
                    res = "LQ45|KOMPAS100|BISNIS-27|";
                    break;
                case "R":
                    res = "JII|KOMPAS100|BISNIS-27|";
                    break;
                // Each quadruple leaves out one member: S omits the fifth, T the fourth, U the
                // third, V the second and W the first.
                case "S":
                    res = "COMPOSITE|LQ45|JII|KOMPAS100|";
                    break;
                case "T":
                    res = "COMPOSITE|LQ45|JII|BISNIS-27|";
                    break;
                case "U":
                    res = "COMPOSITE|LQ45|KOMPAS100|BISNIS-27|";
                    break;
                case "V":
                    res = "COMPOSITE|JII|KOMPAS100|BISNIS-27|";
                    break;
                case "W":
                    res = "LQ45|JII|KOMPAS100|BISNIS-27|";
                    break;
                // X is the only code that lists all five members.
                case "X":
                    res = "COMPOSITE|LQ45|JII|KOMPAS100|BISNIS-27|";
                    break;
            }

            // Returns "" for a blank slot, so GetIndex gets nothing from this position.
            return res;
        }

        /// <summary>
        /// Position 7 uses the same 31-code subset scheme as position 6 over PEFINDO25, SRI-KEHATI,
        /// ISSI, IDX30 and INFOBANK15. Example: "K" is the triple made of the 1st, 3rd and 4th
        /// entries, giving "PEFINDO25|ISSI|IDX30|".
        /// </summary>
        public static String GetIndexDigit7(String data)
        {
            // Position 7 uses the same code table as position 6; only the five member names
            // change.
            data = GetRemarks2Char(data, 7);

            String res = "";

            switch (data)
            {
                case "1":
                    res = "PEFINDO25|";
                    break;
                case "2":
                    res = "SRI-KEHATI|";
                    break;
                case "3":
                    res = "ISSI|";
                    break;
                case "4":
                    res = "IDX30|";
                    break;
                case "5":
                    res = "INFOBANK15|";
                    break;
                case "6":
                    res = "PEFINDO25|SRI-KEHATI|";
                    break;
                case "7":
                    res = "PEFINDO25|ISSI|";
                    break;
                case "8":
                    res = "PEFINDO25|IDX30|";
                    break;
                case "9":
                    res = "PEFINDO25|INFOBANK15|";
                    break;
                // Worked decode: A is the first pair without the first member, so it joins the
                // second and third members, SRI-KEHATI and ISSI.
                case "A":
                    res = "SRI-KEHATI|ISSI|";
                    break;
                case "B":
                    res = "SRI-KEHATI|IDX30|";
                    break;
                case "C":
                    res = "SRI-KEHATI|INFOBANK15|";
                    break;
                case "D":
                    res = "ISSI|IDX30|";
                    break;
                case "E":
                    res = "ISSI|INFOBANK15|";
                    break;
                // F pairs the last two members, IDX30 and INFOBANK15, just as F pairs KOMPAS100
                // and BISNIS-27 at position 6.
                case "F":
                    res = "IDX30|INFOBANK15|";
                    break;
                case "G":
                    res = "PEFINDO25|SRI-KEHATI|ISSI|";
                    break;
                case "H":
                    res = "PEFINDO25|SRI-KEHATI|IDX30|";
                    break;
                case "J":
                    res = "PEFINDO25|SRI-KEHATI|INFOBANK15|";
                    break;
                case "K":
                    res = "PEFINDO25|ISSI|IDX30|";
                    break;
                case "L":
                    res = "PEFINDO25|ISSI|INFOBANK15|";
                    break;
                case "M":
                    res = "PEFINDO25|IDX30|INFOBANK15|";
                    break;
                case "N":
                    res = "SRI-KEHATI|ISSI|IDX30|";
                    break;
                case "P":
                    res = "SRI-KEHATI|ISSI|INFOBANK15|";
                    break;
                case "Q":
                    res = "SRI-KEHATI|IDX30|INFOBANK15|";
                    break;
                case "R":
                    res = "ISSI|IDX30|INFOBANK15|";
                    break;
                case "S":
                    res = "PEFINDO25|SRI-KEHATI|ISSI|IDX30|";
                    break;
                case "T":
                    res = "PEFINDO25|SRI-KEHATI|ISSI|INFOBANK15|";
                    break;
                // U leaves out the third member, ISSI, and keeps the other four.
                case "U":
                    res = "PEFINDO25|SRI-KEHATI|IDX30|INFOBANK15|";
                    break;
                case "V":
                    res = "PEFINDO25|ISSI|IDX30|INFOBANK15|";
                    break;
                case "W":
                    res = "SRI-KEHATI|ISSI|IDX30|INFOBANK15|";
                    break;
                case "X":
                    res = "PEFINDO25|SRI-KEHATI|ISSI|IDX30|INFOBANK15|";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 8 uses the same subset scheme over SMinfra18, MNC36, Investor33, I-GRADE and
        /// IDXSMC-COM.
        /// </summary>
        public static String GetIndexDigit8(String data)
        {
            // Same 31-code table as positions 6 and 7, applied to the third group of five names in
            // ListIndex.
            data = GetRemarks2Char(data, 8);

            String res = "";

            switch (data)
            {
                case "1":
                    res = "SMinfra18|";
                    break;
                case "2":
                    res = "MNC36|";
                    break;
                case "3":
                    res = "Investor33|";
                    break;
                case "4":
                    res = "I-GRADE|";
                    break;
                case "5":
                    res = "IDXSMC-COM|";
                    break;
                case "6":
                    res = "SMinfra18|MNC36|";
                    break;
                case "7":
                    res = "SMinfra18|Investor33|";
                    break;
                case "8":
                    res = "SMinfra18|I-GRADE|";
                    break;
                case "9":
                    res = "SMinfra18|IDXSMC-COM|";
                    break;
                case "A":
                    res = "MNC36|Investor33|";
                    break;
                case "B":
                    res = "MNC36|I-GRADE|";
                    break;
                case "C":
                    res = "MNC36|IDXSMC-COM|";
                    break;
                case "D":
                    res = "Investor33|I-GRADE|";
                    break;
                case "E":
                    res = "Investor33|IDXSMC-COM|";
                    break;
                case "F":
                    res = "I-GRADE|IDXSMC-COM|";
                    break;
                case "G":
                    res = "SMinfra18|MNC36|Investor33|";
                    break;
                case "H":
                    res = "SMinfra18|MNC36|I-GRADE|";
                    break;
                case "J":
                    res = "SMinfra18|MNC36|IDXSMC-COM|";
                    break;
                case "K":
                    res = "SMinfra18|Investor33|I-GRADE|";
                    break;
                case "L":
                    res = "SMinfra18|Investor33|IDXSMC-COM|";
                    break;
                case "M":
                    res = "SMinfra18|I-GRADE|IDXSMC-COM|";
                    break;
                case "N":
                    res = "MNC36|Investor33|I-GRADE|";
                    break;
                case "P":
                    res = "MNC36|Investor33|IDXSMC-COM|";
                    break;
                case "Q":
                    res = "MNC36|I-GRADE|IDXSMC-COM|";
                    break;
                // R is the last triple and holds the third, fourth and fifth members, here
                // Investor33, I-GRADE and IDXSMC-COM.
                case "R":
                    res = "Investor33|I-GRADE|IDXSMC-COM|";
                    break;
                case "S":
                    res = "SMinfra18|MNC36|Investor33|I-GRADE|";
                    break;
                case "T":
                    res = "SMinfra18|MNC36|Investor33|IDXSMC-COM|";
                    break;
                case "U":
                    res = "SMinfra18|MNC36|I-GRADE|IDXSMC-COM|";
                    break;
                case "V":
                    res = "SMinfra18|Investor33|I-GRADE|IDXSMC-COM|";
                    break;
                case "W":
                    res = "MNC36|Investor33|I-GRADE|IDXSMC-COM|";
                    break;
                case "X":
                    res = "SMinfra18|MNC36|Investor33|I-GRADE|IDXSMC-COM|";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 9 uses the same subset scheme over IDXSMC-LIQ, IDXHIDIV20, IDXBUMN20, JII70 and
        /// IDX80.
        /// </summary>
        public static String GetIndexDigit9(String data)
        {
            // Same code table again, over the fourth group of five names in ListIndex.
            data = GetRemarks2Char(data, 9);

            String res = "";

            switch (data)
            {
                case "1":
                    res = "IDXSMC-LIQ|";
                    break;
                case "2":
                    res = "IDXHIDIV20|";
                    break;
                case "3":
                    res = "IDXBUMN20|";
                    break;
                case "4":
                    res = "JII70|";
                    break;
                case "5":
                    res = "IDX80|";
                    break;
                case "6":
                    res = "IDXSMC-LIQ|IDXHIDIV20|";
                    break;
                case "7":
                    res = "IDXSMC-LIQ|IDXBUMN20|";
                    break;
                case "8":
                    res = "IDXSMC-LIQ|JII70|";
                    break;
                case "9":
                    res = "IDXSMC-LIQ|IDX80|";
                    break;
                case "A":
                    res = "IDXHIDIV20|IDXBUMN20|";
                    break;
                case "B":
                    res = "IDXHIDIV20|JII70|";
                    break;
                case "C":
                    res = "IDXHIDIV20|IDX80|";
                    break;
                // D pairs the third and fourth members, here IDXBUMN20 and JII70.
                case "D":
                    res = "IDXBUMN20|JII70|";
                    break;
                case "E":
                    res = "IDXBUMN20|IDX80|";
                    break;
                case "F":
                    res = "JII70|IDX80|";
                    break;
                case "G":
                    res = "IDXSMC-LIQ|IDXHIDIV20|IDXBUMN20|";
                    break;
                case "H":
                    res = "IDXSMC-LIQ|IDXHIDIV20|JII70|";
                    break;
                case "J":
                    res = "IDXSMC-LIQ|IDXHIDIV20|IDX80|";
                    break;
                case "K":
                    res = "IDXSMC-LIQ|IDXBUMN20|JII70|";
                    break;
                case "L":
                    res = "IDXSMC-LIQ|IDXBUMN20|IDX80|";
                    break;
                case "M":
                    res = "IDXSMC-LIQ|JII70|IDX80|";
                    break;
                case "N":
                    res = "IDXHIDIV20|IDXBUMN20|JII70|";
                    break;
                case "P":
                    res = "IDXHIDIV20|IDXBUMN20|IDX80|";
                    break;
                case "Q":
                    res = "IDXHIDIV20|JII70|IDX80|";
                    break;
                case "R":
                    res = "IDXBUMN20|JII70|IDX80|";
                    break;
                case "S":
                    res = "IDXSMC-LIQ|IDXHIDIV20|IDXBUMN20|JII70|";
                    break;
                case "T":
                    res = "IDXSMC-LIQ|IDXHIDIV20|IDXBUMN20|IDX80|";
                    break;
                case "U":
                    res = "IDXSMC-LIQ|IDXHIDIV20|JII70|IDX80|";
                    break;
                case "V":
                    res = "IDXSMC-LIQ|IDXBUMN20|JII70|IDX80|";
                    break;
                case "W":
                    res = "IDXHIDIV20|IDXBUMN20|JII70|IDX80|";
                    break;
                // X lists all five names of this group, the longest result position 9 can give.
                case "X":
                    res = "IDXSMC-LIQ|IDXHIDIV20|IDXBUMN20|JII70|IDX80|";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 10 uses the same subset scheme over IDXV30, IDXG30, IDXQ30 and IDXESGL. The
        /// fifth member has an empty name, so any code containing it emits an extra '|'. Example:
        /// "9" gives "IDXV30||", which splits into "IDXV30", "" and a trailing "".
        /// </summary>
        public static String GetIndexDigit10(String data)
        {
            // The sixteen codes 5, 9, C, E, F, J, L, M, P, Q, R, T, U, V, W and X include the
            // unnamed fifth member. Each of them ends in "||", or in a lone '|' for code 5.
            data = GetRemarks2Char(data, 10);

            String res = "";

            switch (data)
            {
                case "1":
                    res = "IDXV30|";
                    break;
                case "2":
                    res = "IDXG30|";
                    break;
                case "3":
                    res = "IDXQ30|";
                    break;
                case "4":
                    res = "IDXESGL|";
                    break;
                case "5":
                    // The fifth member on its own yields only the separator.
                    res = "|";
                    break;
                case "6":
                    res = "IDXV30|IDXG30|";
                    break;
                case "7":
                    res = "IDXV30|IDXQ30|";
                    break;
                case "8":
                    res = "IDXV30|IDXESGL|";
                    break;
                case "9":
                    res = "IDXV30||";
                    break;
                case "A":
                    res = "IDXG30|IDXQ30|";
                    break;
                case "B":
                    res = "IDXG30|IDXESGL|";
                    break;
                case "C":
                    res = "IDXG30||";
                    break;
                case "D":
                    res = "IDXQ30|IDXESGL|";
                    break;
                case "E":
                    res = "IDXQ30||";
                    break;
                case "F":
                    res = "IDXESGL||";
                    break;
                // G has no fifth member, so it ends in a single '|' like the other position
                // decoders.
                case "G":
                    res = "IDXV30|IDXG30|IDXQ30|";
                    break;
                case "H":
                    res = "IDXV30|IDXG30|IDXESGL|";
                    break;
                case "J":
                    res = "IDXV30|IDXG30||";
                    break;
                case "K":
                    res = "IDXV30|IDXQ30|IDXESGL|";
                    break;
                case "L":
                    res = "IDXV30|IDXQ30||";
                    break;
                case "M":
                    res = "IDXV30|IDXESGL||";
                    break;
                case "N":
                    res = "IDXG30|IDXQ30|IDXESGL|";
                    break;
                case "P":
                    res = "IDXG30|IDXQ30||";
                    break;
                case "Q":
                    res = "IDXG30|IDXESGL||";
                    break;
                case "R":
                    res = "IDXQ30|IDXESGL||";
                    break;
                // S is the only quadruple without the fifth member. It is the one code listing all
                // four named indexes with no empty item.
                case "S":
                    res = "IDXV30|IDXG30|IDXQ30|IDXESGL|";
                    break;
                case "T":
                    res = "IDXV30|IDXG30|IDXQ30||";
                    break;
                case "U":
                    res = "IDXV30|IDXG30|IDXESGL||";
                    break;
                case "V":
                    res = "IDXV30|IDXQ30|IDXESGL||";
                    break;
                case "W":
                    res = "IDXG30|IDXQ30|IDXESGL||";
                    break;
                // Splitting this result on '|' gives six items: the four names, then the empty
                // fifth member and the trailing empty item.
                case "X":
                    res = "IDXV30|IDXG30|IDXQ30|IDXESGL||";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Instance method, unlike the other decoders. Position 11 follows the same 31-code layout,
        /// but every member name is empty. The output is one '|' per member of the subset: 1-5 give
        /// one, 6-F give two, G-R give three, S-W give four, and X gives five.
        /// </summary>
        public String GetIndexDigit11(String data)
        {
            // Reads position 11. Blank slots give "", which matches no case.
            data = GetRemarks2Char(data, 11);

            String res = "";

            // The number of '|' equals the subset size of the code, so a caller can count members
            // but not name them. Example: "K" is a triple and gives "|||".
            switch (data)
            {
                case "1":
                    res = "|";
                    break;
                case "2":
                    res = "|";
                    break;
                case "3":
                    res = "|";
                    break;
                case "4":
                    res = "|";
                    break;
                case "5":
                    res = "|";
                    break;
                // 6 through F are the ten pairs, so each of them gives two bars.
                case "6":
                    res = "||";
                    break;
                case "7":
                    res = "||";
                    break;
                case "8":
                    res = "||";
                    break;
                case "9":
                    res = "||";
                    break;
                case "A":
                    res = "||";
                    break;
                case "B":
                    res = "||";
                    break;
                case "C":
                    res = "||";
                    break;
                case "D":
                    res = "||";
                    break;
                case "E":
                    res = "||";
                    break;
                case "F":
                    res = "||";
                    break;
                case "G":
                    res = "|||";
                    break;
                case "H":
                    res = "|||";
                    break;
                case "J":
                    res = "|||";
                    break;
                case "K":
                    res = "|||";
                    break;
                case "L":
                    res = "|||";
                    break;
                case "M":
                    res = "|||";
                    break;
                case "N":
                    res = "|||";
                    break;
                case "P":
                    res = "|||";
                    break;
                case "Q":
                    res = "|||";
                    break;
                case "R":
                    res = "|||";
                    break;
                case "S":
                    res = "||||";
                    break;
                case "T":
                    res = "||||";
                    break;
                case "U":
                    res = "||||";
                    break;
                case "V":
                    res = "||||";
                    break;
                case "W":
                    res = "||||";
                    break;
                // X, the full set, is the only code that gives five bars.
                case "X":
                    res = "|||||";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 12 has the same layout and output rule as GetIndexDigit11: one '|' per subset
        /// member, and "" for blank or unknown values.
        /// </summary>
        public String GetIndexDigit12(String data)
        {
            // Same table and output as GetIndexDigit11, applied to position 12. Like it, this is
            // an instance method, so it needs a Remarks2 object to be called.
            data = GetRemarks2Char(data, 12);

            String res = "";

            switch (data)
            {
                case "1":
                    res = "|";
                    break;
                case "2":
                    res = "|";
                    break;
                case "3":
                    res = "|";
                    break;
                case "4":
                    res = "|";
                    break;
                case "5":
                    res = "|";
                    break;
                case "6":
                    res = "||";
                    break;
                case "7":
                    res = "||";
                    break;
                case "8":
                    res = "||";
                    break;
                case "9":
                    res = "||";
                    break;
                case "A":
                    res = "||";
                    break;
                case "B":
                    res = "||";
                    break;
                case "C":
                    res = "||";
                    break;
                case "D":
                    res = "||";
                    break;
                case "E":
                    res = "||";
                    break;
                case "F":
                    res = "||";
                    break;
                case "G":
                    res = "|||";
                    break;
                case "H":
                    res = "|||";
                    break;
                case "J":
                    res = "|||";
                    break;
                case "K":
                    res = "|||";
                    break;
                case "L":
                    res = "|||";
                    break;
                case "M":
                    res = "|||";
                    break;
                case "N":
                    res = "|||";
                    break;
                case "P":
                    res = "|||";
                    break;
                case "Q":
                    res = "|||";
                    break;
                case "R":
                    res = "|||";
                    break;
                case "S":
                    res = "||||";
                    break;
                case "T":
                    res = "||||";
                    break;
                case "U":
                    res = "||||";
                    break;
                case "V":
                    res = "||||";
                    break;
                case "W":
                    res = "||||";
                    break;
                // X again gives five bars, the most this position can produce.
                case "X":
                    res = "|||||";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 13 has the same layout and output rule as GetIndexDigit11.
        /// </summary>
        public String GetIndexDigit13(String data)
        {
            // Same decoding for position 13. Example: "V" is a quadruple and gives "||||".
            data = GetRemarks2Char(data, 13);

            String res = "";

            switch (data)
            {
                case "1":
                    res = "|";
                    break;
                case "2":
                    res = "|";
                    break;
                case "3":
                    res = "|";
                    break;
                case "4":
                    res = "|";
                    break;
                case "5":
                    res = "|";
                    break;
                case "6":
                    res = "||";
                    break;
                case "7":
                    res = "||";
                    break;
                case "8":
                    res = "||";
                    break;
                case "9":
                    res = "||";
                    break;
                case "A":
                    res = "||";
                    break;
                case "B":
                    res = "||";
                    break;
                case "C":
                    res = "||";
                    break;
                case "D":
                    res = "||";
                    break;
                case "E":
                    res = "||";
                    break;
                case "F":
                    res = "||";
                    break;
                case "G":
                    res = "|||";
                    break;
                case "H":
                    res = "|||";
                    break;
                case "J":
                    res = "|||";
                    break;
                case "K":
                    res = "|||";
                    break;
                case "L":
                    res = "|||";
                    break;
                case "M":
                    res = "|||";
                    break;
                case "N":
                    res = "|||";
                    break;
                case "P":
                    res = "|||";
                    break;
                case "Q":
                    res = "|||";
                    break;
                case "R":
                    res = "|||";
                    break;
                case "S":
                    res = "||||";
                    break;
                case "T":
                    res = "||||";
                    break;
                case "U":
                    res = "||||";
                    break;
                case "V":
                    res = "||||";
                    break;
                case "W":
                    res = "||||";
                    break;
                case "X":
                    res = "|||||";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 14 has the same layout and output rule as GetIndexDigit11.
        /// </summary>
        public String GetIndexDigit14(String data)
        {
            // Position 14 is decoded as in GetIndexDigit11. None of positions 11-14 is read by
            // GetIndex.
            data = GetRemarks2Char(data, 14);

            String res = "";

            switch (data)
            {
                case "1":
                    res = "|";
                    break;
                case "2":
                    res = "|";
                    break;
                case "3":
                    res = "|";
                    break;
                case "4":
                    res = "|";
                    break;
                case "5":
                    res = "|";
                    break;
                case "6":
                    res = "||";
                    break;
                case "7":
                    res = "||";
                    break;
                case "8":
                    res = "||";
                    break;
                case "9":
                    res = "||";
                    break;
                case "A":
                    res = "||";
                    break;
                case "B":
                    res = "||";
                    break;
                case "C":
                    res = "||";
                    break;
                case "D":
                    res = "||";
                    break;
                case "E":
                    res = "||";
                    break;
                case "F":
                    res = "||";
                    break;
                case "G":
                    res = "|||";
                    break;
                case "H":
                    res = "|||";
                    break;
                case "J":
                    res = "|||";
                    break;
                case "K":
                    res = "|||";
                    break;
                case "L":
                    res = "|||";
                    break;
                case "M":
                    res = "|||";
                    break;
                case "N":
                    res = "|||";
                    break;
                case "P":
                    res = "|||";
                    break;
                case "Q":
                    res = "|||";
                    break;
                case "R":
                    res = "|||";
                    break;
                case "S":
                    res = "||||";
                    break;
                case "T":
                    res = "||||";
                    break;
                case "U":
                    res = "||||";
                    break;
                case "V":
                    res = "||||";
                    break;
                case "W":
                    res = "||||";
                    break;
                case "X":
                    res = "|||||";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Position 15 is the sector. Digits 1-9 map to the labels in ListSector, and letters A-K
        /// and Z map to the labels in ListSectorNew. The same character also starts the sub-sector
        /// and sub-industry codes, which is why GetSubSector and GetSubIndustry begin at 15.
        /// </summary>
        public static String GetSector(String data)
        {
            // This character is also the first character of the sub-sector and sub-industry keys.
            data = GetRemarks2Char(data, 15);

            String res = "";

            // Digit codes follow their numeric order, not the alphabetical order of ListSector:
            // "1" is AGRI, "2" MINING and "3" BASIC-IND.
            switch (data)
            {
                case "1":
                    res = "AGRI|";
                    break;
                case "2":
                    res = "MINING|";
                    break;
                case "3":
                    res = "BASIC-IND|";
                    break;
                case "4":
                    res = "MISC-IND|";
                    break;
                case "5":
                    res = "CONSUMER|";
                    break;
                case "6":
                    res = "PROPERTY|";
                    break;
                case "7":
                    res = "INFRASTRUC|";
                    break;
                case "8":
                    res = "FINANCE|";
                    break;
                case "9":
                    res = "TRADE|";
                    break;
                case "A":
                    res = "IDXENERGY|";
                    break;
                case "B":
                    res = "IDXBASIC|";
                    break;
                case "C":
                    res = "IDXINDUST|";
                    break;
                case "D":
                    res = "IDXNONCYC|";
                    break;
                case "E":
                    res = "IDXCYCLIC|";
                    break;
                case "F":
                    res = "IDXHEALTH|";
                    break;
                case "G":
                    res = "IDXFINANCE|";
                    break;
                case "H":
                    res = "IDXPROPERT|";
                    break;
                case "I":
                    res = "IDXTECHNO|";
                    break;
                case "J":
                    res = "IDXINFRA|";
                    break;
                case "K":
                    res = "IDXTRANS|";
                    break;
                // Z directly follows K, so letters L to Y and lowercase letters give "".
                case "Z":
                    res = "IDXINVEST|";
                    break;
            }

            // An unknown or blank sector returns "" with no separator, whereas GetSubSector and
            // GetSubIndustry return "|". A matched label keeps its trailing '|', which must be
            // stripped before GetDetailName will match it.
            return res;
        }

        /// <summary>
        /// Positions 15 to 18 concatenated form the sub-industry key. Example: 'G','1','1','1'
        /// gives "G111", which is Banks. Any '-' or missing slot shortens the key, so it matches
        /// nothing.
        /// </summary>
        public static String GetSubIndustry(String data)
        {
            // Every case key below starts with a letter. A record whose position 15 holds a digit
            // sector code therefore never matches and returns "|".
            data = GetRemarks2Char(data, 15) + GetRemarks2Char(data, 16) + GetRemarks2Char(data, 17) + GetRemarks2Char(data, 18);

            String res = "";

            switch (data)
            {
                // Cases are grouped by their first two characters, which form the sub-sector key
                // decoded by GetSubSector. A111 to A132 all sit under A1, Oil, Gas & Coal.
                case "A111":
                    res = "Oil & Gas Production & Refinery";
                    break;
                case "A112":
                    res = "Oil & Gas Storage & Distribution";
                    break;
                case "A121":
                    res = "Coal Production";
                    break;
                case "A122":
                    res = "Coal Distribution";
                    break;
                case "A131":
                    res = "Oil & Gas Drilling Service";
                    break;
                case "A132":
                    res = "Oil, Gas & Coal Equipment & Services";
                    break;
                case "A211":
                    res = "Alternative Energy Equipment";
                    break;
                case "A221":
                    res = "Alternative Fuels";
                    break;
                case "B111":
                    res = "Basic Chemicals";
                    break;
                case "B112":
                    res = "Agricultural Chemicals";
                    break;
                case "B113":
                    res = "Specialty Chemicals";
                    break;
                case "B121":
                    res = "Construction Materials";
                    break;
                case "B131":
                    res = "Containers & Packaging";
                    break;
                case "B141":
                    res = "Aluminum";
                    break;
                case "B142":
                    res = "Cooper";
                    break;
                case "B143":
                    res = "Gold";
                    break;
                case "B144":
                    res = "Iron & Steel";
                    break;
                case "B145":
                    res = "Precious Metals & Minerals";
                    break;
                case "B146":
                    res = "Diversified Metals & Minerals";
                    break;
                case "B147":
                    res = "Mining Equipment & Services";
                    break;
                case "B151":
                    res = "Timber";
                    break;
                case "B152":
                    res = "Paper";
                    break;
                case "B153":
                    res = "Diversified Forest";
                    break;
                case "C111":
                    res = "Aerospace & Defense";
                    break;
                case "C121":
                    res = "Building Products & Fixtures";
                    break;
                case "C131":
                    res = "Electrical Components & Equipment";
                    break;
                case "C132":
                    res = "Heavy Electrical Equipment";
                    break;
                case "C141":
                    res = "Construction Machinery & Heavy Vehicles";
                    break;
                case "C142":
                    res = "Agricultural & Farm Machinery";
                    break;
                case "C143":
                    res = "Industrial Machinery & Components";
                    break;
                case "C211":
                    res = "Diversified Industrial Trading";
                    break;
                case "C221":
                    res = "Commercial Printing";
                    break;
                case "C222":
                    res = "Environmental & Facilities Services";
                    break;
                case "C223":
                    res = "Office Supplies";
                    break;
                case "C224":
                    res = "Business Support Services";
                    break;
                case "C231":
                    res = "Human Resource & Employment Services";
                    break;
                case "C232":
                    res = "Research & Consulting Services";
                    break;
                case "C311":
                    res = "Multi-sector Holdings";
                    break;
                case "D111":
                    res = "Drug Retail & Distributors";
                    break;
                case "D112":
                    res = "Food Retail & Distributors";
                    break;
                case "D113":
                    res = "Supermarkets & Convenience Store";
                    break;
                case "D211":
                    res = "Liquors";
                    break;
                case "D212":
                    res = "Soft Drinks";
                    break;
                case "D221":
                    res = "Dairy Products";
                    break;
                case "D222":
                    res = "Processed Foods";
                    break;
                case "D231":
                    res = "Fish, Meat, & Poultry";
                    break;
                case "D232":
                    res = "Plantations & Crops";
                    break;
                case "D311":
                    res = "Tobacco";
                    break;
                case "D411":
                    res = "Household Products";
                    break;
                case "D421":
                    res = "Personal Care Products";
                    break;
                case "E111":
                    res = "Auto Parts & Equipment";
                    break;
                case "E112":
                    res = "Tires";
                    break;
                case "E121":
                    res = "Car Manufacturers";
                    break;
                case "E122":
                    res = "Motorcycle Manufacturers";
                    break;
                case "E211":
                    res = "Home Furnishings";
                    break;
                case "E212":
                    res = "Household Appliances";
                    break;
                case "E213":
                    res = "Housewares & Specialties";
                    break;
                case "E311":
                    res = "Consumer Electronics";
                    break;
                case "E321":
                    res = "Sport Equipment & Hobbies Goods";
                    break;
                case "E411":
                    res = "Clothing, Accessories & Bags";
                    break;
                case "E412":
                    res = "Footwear";
                    break;
                case "E413":
                    res = "Textiles";
                    break;
                case "E511":
                    res = "Gaming Venue";
                    break;
                case "E512":
                    res = "Hotels, Resorts & Cruise Lines";
                    break;
                case "E513":
                    res = "Travel Agencies";
                    break;
                case "E514":
                    res = "Recreational & Sports Facilities";
                    break;
                case "E515":
                    res = "Restaurants";
                    break;
                case "E521":
                    res = "Education Services";
                    break;
                case "E522":
                    res = "Consumer Support Services";
                    break;
                case "E611":
                    res = "Advertising";
                    break;
                case "E612":
                    res = "Broadcasting";
                    break;
                case "E613":
                    res = "Cable & Satellite";
                    break;
                case "E614":
                    res = "Consumer Publishing";
                    break;
                case "E621":
                    res = "Entertainment & Movie Production";
                    break;
                case "E711":
                    res = "Consumer Distributors";
                    break;
                case "E721":
                    res = "Internet & Homeshop Retail";
                    break;
                case "E731":
                    res = "Department Stores";
                    break;
                case "E741":
                    res = "Apparel & Textile Retail";
                    break;
                case "E742":
                    res = "Electronics Retail";
                    break;
                case "E743":
                    res = "Home Improvement Retail";
                    break;
                case "E744":
                    res = "Specialty Stores ";
                    break;
                case "E745":
                    res = "Automotive Retail";
                    break;
                case "F111":
                    res = "Equipment";
                    break;
                case "F112":
                    res = "Healthcare Supplies & Distributions";
                    break;
                case "F121":
                    res = "Healthcare Providers";
                    break;
                case "F211":
                    res = "Pharmaceuticals";
                    break;
                case "F221":
                    res = "Healthcare Research";
                    break;
                // G111 is the only sub-industry under G1, so Banks appears as both the sub-sector
                // and the sub-industry label.
                case "G111":
                    res = "Banks";
                    break;
                case "G211":
                    res = "Consumer Financing";
                    break;
                case "G221":
                    res = "Venture Capital";
                    break;
                case "G222":
                    res = "Specialize Business Financing";
                    break;
                case "G311":
                    res = "Investment Management";
                    break;
                case "G312":
                    res = "Investment Banking & Brokerage Services";
                    break;
                case "G313":
                    res = "Market Operators";
                    break;
                case "G314":
                    res = "Investment Service Support";
                    break;
                case "G411":
                    res = "Insurance Brokers";
                    break;
                case "G412":
                    res = "General Insurance";
                    break;
                case "G413":
                    res = "Life Insurance";
                    break;
                case "G414":
                    res = "Reinsurance";
                    break;
                case "G511":
                    res = "Financial Holdings";
                    break;
                case "G512":
                    res = "Investment Companies";
                    break;
                case "H111":
                    res = "Real Estate Development & Management";
                    break;
                case "H112":
                    res = "Real Estate Services";
                    break;
                case "I111":
                    res = "Online Applications & Services";
                    break;
                case "I121":
                    res = "IT Services & Consulting";
                    break;
                case "I131":
                    res = "Software";
                    break;
                case "I211":
                    res = "Networking Equipment";
                    break;
                case "I221":
                    res = "Computer Hardware";
                    break;
                case "I231":
                    res = "Electronic Equipment & Instruments";
                    break;
                case "I232":
                    res = "Electronic Components & Semiconductors";
                    break;
                case "J111":
                    res = "Airport Operators";
                    break;
                case "J112":
                    res = "Highways & Railtracks";
                    break;
                case "J113":
                    res = "Marine Ports & Services";
                    break;
                case "J211":
                    res = "Heavy Constructions & Civil Engineering";
                    break;
                case "J311":
                    res = "Wired Telecommunication Service";
                    break;
                case "J312":
                    res = "Integrated Telecommunication Service";
                    break;
                case "J321":
                    res = "Wireless Telecommunication Services";
                    break;
                case "J411":
                    res = "Electric Utilities";
                    break;
                case "J421":
                    res = "Gas Utilities";
                    break;
                case "J431":
                    res = "Water Utilities";
                    break;
                case "K111":
                    res = "Airlines";
                    break;
                case "K121":
                    res = "Passenger Marine Transportation";
                    break;
                case "K131":
                    res = "Rail";
                    break;
                case "K132":
                    res = "Road Transportation";
                    break;
                case "K211":
                    res = "Logistics & Deliveries";
                    break;
                // Z keys belong to the sector that GetSector reports as IDXINVEST for code Z.
                case "Z111":
                    res = "Mutual Fund / ETFs";
                    break;
                case "Z112":
                    res = "Real Estate Investment Trusts";
                    break;
                case "Z113":
                    res = "Infrastructure Investment Trusts";
                    break;
                case "Z211":
                    res = "Government Bonds";
                    break;
                case "Z212":
                    res = "Corporate Bonds";
                    break;
            }

            // The '|' is appended even when nothing matched, so an unknown code returns "|", not
            // "".
            return res + "|";
        }

        /// <summary>
        /// Positions 15 and 16 form the sub-sector key. It is the first two characters of the
        /// GetSubIndustry key, so "G1" is the parent of "G111".
        /// </summary>
        public static String GetSubSector(String data)
        {
            // Only two slots are read. A '-' in either gives a one-character key, and the result
            // is "|".
            data = GetRemarks2Char(data, 15) + GetRemarks2Char(data, 16);

            String res = "";

            // Every case key is a sector letter followed by a digit, so digit sector codes never
            // match here.
            switch (data)
            {
                case "A1":
                    res = "Oil, Gas & Coal";
                    break;
                case "A2":
                    res = "Alternative Energy";
                    break;
                case "B1":
                    res = "Basic Materials";
                    break;
                case "C1":
                    res = "Industrial Goods";
                    break;
                case "C2":
                    res = "Industrial Services";
                    break;
                // C3 and its only sub-industry C311 share the label Multi-sector Holdings. D3 and
                // D311 likewise share Tobacco.
                case "C3":
                    res = "Multi-sector Holdings";
                    break;
                case "D1":
                    res = "Food & Staples Retailing";
                    break;
                case "D2":
                    res = "Food & Beverage";
                    break;
                case "D3":
                    res = "Tobacco";
                    break;
                case "D4":
                    res = "Nondurable Household Products";
                    break;
                case "E1":
                    res = "Automobiles & Components";
                    break;
                case "E2":
                    res = "Household Goods";
                    break;
                case "E3":
                    res = "Leisure Goods";
                    break;
                case "E4":
                    res = "Apparel & Luxury Goods";
                    break;
                case "E5":
                    res = "Consumer Services";
                    break;
                case "E6":
                    res = "Media & Entertainment";
                    break;
                case "F1":
                    res = "Healthcare Equipment & Providers";
                    break;
                case "F2":
                    res = "Pharmaceuticals & Health Care Research";
                    break;
                case "G1":
                    res = "Banks";
                    break;
                case "G2":
                    res = "Financing Service";
                    break;
                case "G3":
                    res = "Investment Service";
                    break;
                case "G4":
                    res = "Insurance";
                    break;
                case "G5":
                    res = "Holding & Investment Companies";
                    break;
                case "H1":
                    res = "Properties & Real Estate";
                    break;
                case "I1":
                    res = "Software & IT Services";
                    break;
                case "I2":
                    res = "Technology Hardware & Equipment";
                    break;
                case "J1":
                    res = "Transportation Infrastructure";
                    break;
                // J2 and its sub-industry J211 share the same label, as do K2 and K211.
                case "J2":
                    res = "Heavy Constructions & Civil Engineering";
                    break;
                case "J3":
                    res = "Telecommunication";
                    break;
                case "J4":
                    res = "Utilities";
                    break;
                case "K1":
                    res = "Transportation";
                    break;
                case "K2":
                    res = "Logistics & Deliveries";
                    break;
                case "Z1":
                    res = "Investment Trusts";
                    break;
                case "Z2":
                    res = "Bonds";
                    break;
            }

            // As in GetSubIndustry, an unmatched key still returns "|".
            return res + "|";
        }

        /// <summary>
        /// Collects the special-notation letters from positions 19 to 30. '-' slots are dropped and
        /// order is kept, so the result is 0 to 12 characters. This range includes positions 28-30,
        /// which GetWatchlist also reads. str must not be null, since .Length is read before any
        /// other check.
        /// </summary>
        public static String GetNotasiKhusus(String str)
        {
            // Same empty and no-colon checks as GetRemarks2Char, but without its null guard.
            if (str.Length < 1)
                return "";

            // parsed[1] is taken as in GetRemarks2Char, so text after a second ':' is not scanned.
            String[] parsed = str.Split(':');
            // Without a ':' the record has no remark segment, so there are no notations.
            if (parsed.Length < 2)
                return "";

            // res grows by one character for each kept slot, in position order.
            String res = "";
            // counter starts at 1, so the window bounds 19 and 30 are 1-based positions like those
            // of the other getters.
            int counter = 1;
            String remarks = parsed[1];

            foreach (char i in remarks)
            {
                // The whole segment is scanned, not stopped at 30, so a longer segment is accepted
                // and its extra positions are ignored.
                if (counter >= 19 && counter <= 30)
                {
                    // Example: slots 19-30 holding "B--L--------" give "BL". The dashes are
                    // dropped and the gaps close up.
                    if (i != '-')
                        res += "" + i;
                }

                counter++;
            }

            // A segment shorter than 19 characters never enters the window and gives "".
            return res;
        }

        /// <summary>
        /// Turns the letters from GetNotasiKhusus into one line each. The header is written before
        /// the first letter only when first is true. Passing false lets a caller append lines under
        /// a header it already wrote. Empty data returns "" with no header, even when first is
        /// true. Example: "BL" gives the header, a B line and an L line, each followed by a
        /// newline.
        /// </summary>
        public static String GetNotasiKhususRemark(String data, Boolean first = true)
        {
            // Stays "" when data is empty, because only the loop body can add the header.
            String res = "";

            // data must not be null, since a foreach over a null string throws.
            foreach (char i in data)
            {
                // Set to false right away, so the header is written at most once per call.
                if (first)
                {
                    // A plain assignment instead of += does no harm here, because this branch runs
                    // before anything has been appended.
                    res = "Special Notation";
                    first = false;
                    res += Environment.NewLine;
                }

                // Letters are matched case-sensitively, and fifteen of them have text; any other
                // character gets only the newline below.
                switch (i)
                {
                    case 'B':
                        res += "B - Bankruptcy filing against the company";
                        break;
                    case 'M':
                        res += "M - Moratorioum of debt payment";
                        break;
                    case 'E':
                        res += "E - Negative equity";
                        break;
                    case 'A':
                        res += "A - Adverse opinion of the audited financial report";
                        break;
                    case 'D':
                        res += "D - Disclaimer opinion of the audited financial report";
                        break;
                    case 'L':
                        res += "L - Late submission of financial report";
                        break;
                    case 'S':
                        res += "S - No sales based on latest financial report";
                        break;
                    case 'C':
                        res += "C - Lawsuit against Listed Company, its subsidiary, and/or member of Board of Directors and Board of Commisioners of Listed Company which has Material impact";
                        break;
                    case 'Q':
                        res += "Q - Restriction of business activity of Listed Company and/or its subsidiary by regulator";
                        break;
                    case 'Y':
                        res += "Y - Listed Company has not held Annual General Meeting of Shareholders until 6 (six) months after the end of previous year";
                        break;
                    // F, G and V give the same sanction text, differing only in the stated level:
                    // minor, moderate or serious.
                    case 'F':
                        res += "F - Administrative sanction from OJK due to minor offense";
                        break;
                    case 'G':
                        res += "G - Administrative sanction from OJK due to moderate offense";
                        break;
                    case 'V':
                        res += "V - Administrative sanction from OJK due to serious offense";
                        break;
                    case 'N':
                        res += "N - Listed Company is an issuer with Multiple Voting Shares Structure";
                        break;
                    case 'X':
                        res += "X - Securities in Special Monitoring";
                        break;
                }

                // A newline is added for every character, including ones not listed above. An
                // unknown letter therefore produces a blank line, which keeps one line per input
                // character.
                res += Environment.NewLine;
            }

            // Example: "BL" with first false gives the B line and the L line, each ending in
            // Environment.NewLine, with no header.
            return res;
        }

        /// <summary>
        /// Collects the watchlist letters from positions 28 to 30, with '-' dropped, giving 0 to 3
        /// characters. These same positions are also part of GetNotasiKhusus's 19-30 range. str
        /// must not be null.
        /// </summary>
        public static String GetWatchlist(String str)
        {
            // Same structure as GetNotasiKhusus, with the window narrowed to positions 28-30.
            if (str.Length < 1)
                return "";

            // As in GetNotasiKhusus, only the segment between the first and second ':' is scanned.
            String[] parsed = str.Split(':');
            if (parsed.Length < 2)
                return "";

            String res = "";
            int counter = 1;
            String remarks = parsed[1];

            foreach (char i in remarks)
            {
                // Example: a segment whose positions 28-30 are "X-E" gives "XE". A segment of 27
                // characters or fewer gives "".
                if (counter >= 28 && counter <= 30)
                {
                    if (i != '-')
                        res += "" + i;
                }

                counter++;
            }

            return res;
        }

        /// <summary>
        /// Maps a short label, as found in ListIndex, ListSectorNew or between the '|' separators
        /// of GetIndex, to a display name. Matching is exact and case-sensitive, so "Investor33"
        /// matches but "INVESTOR33" does not. Unknown labels, the empty entry from split lists, and
        /// the ListSector labels all return "".
        /// </summary>
        public static String GetDetailName(String data)
        {
            // Stays "" for any label not listed, including null. A switch on a null string matches
            // no case here and has no default.
            String res = "";

            // Items from GetIndex can be passed in directly after splitting on '|'. Labels from
            // GetSector must first lose their trailing '|'.
            switch (data)
            {
                // The first 24 cases follow ListIndex order, grouped as positions 6-10 emit them,
                // and the two boards come next.
                case "COMPOSITE":
                    res = "Jakarta Composite Index (JCI)";
                    break;
                case "LQ45":
                    res = "LQ45 Index";
                    break;
                case "JII":
                    res = "Jakarta Islamic Index (JII)";
                    break;
                case "KOMPAS100":
                    res = "KOMPAS100 Index";
                    break;
                case "BISNIS-27":
                    res = "BISNIS-27 Index";
                    break;
                case "PEFINDO25":
                    res = "PEFINDO25 Index";
                    break;
                case "SRI-KEHATI":
                    res = "SRI-KEHATI Index";
                    break;
                case "ISSI":
                    res = "Indonesia Sharia Stock Index (ISSI)";
                    break;
                case "IDX30":
                    res = "IDX30 Index";
                    break;
                case "INFOBANK15":
                    res = "infobank15 Index";
                    break;
                case "SMinfra18":
                    res = "SMinfra18 Index";
                    break;
                case "MNC36":
                    res = "MNC36 Index";
                    break;
                case "Investor33":
                    res = "Investor33 Index";
                    break;
                case "I-GRADE":
                    res = "PEFINDO i-Grade Index";
                    break;
                case "IDXSMC-COM":
                    res = "IDX Small-Mid Cap Composite Index";
                    break;
                case "IDXSMC-LIQ":
                    res = "IDX Small-Mid Cap Liquid Index";
                    break;
                case "IDXHIDIV20":
                    res = "IDX High Dividend 20 Index";
                    break;
                case "IDXBUMN20":
                    res = "IDX BUMN20 Index";
                    break;
                case "JII70":
                    res = "Jakarta Islamic Index 70 (JII70)";
                    break;
                case "IDX80":
                    res = "IDX80 Index";
                    break;
                case "IDXV30":
                    res = "IDX Value30 Index";
                    break;
                case "IDXG30":
                    res = "IDX Growth30 Index";
                    break;
                case "IDXQ30":
                    res = "IDX Quality30 Index";
                    break;
                case "IDXESGL":
                    res = "IDX ESG Leaders";
                    break;
                // DBX and MBX are board labels from GetBoard. ACX, also from GetBoard, has no case
                // here and gives "".
                case "DBX":
                    res = "Indeks Papan Utama (Main Board)";
                    break;
                case "MBX":
                    res = "Indeks Papan Pengembangan (Development Board)";
                    break;
                // The twelve sector labels follow ListSectorNew order, one for each GetSector
                // letter code.
                case "IDXENERGY":
                    res = "IDX Sector Energy";
                    break;
                case "IDXBASIC":
                    res = "IDX Sector Basic Materials";
                    break;
                case "IDXINDUST":
                    res = "IDX Sector Industrials";
                    break;
                case "IDXNONCYC":
                    res = "IDX Sector Consumer Non-Cyclicals";
                    break;
                case "IDXCYCLIC":
                    res = "IDX Sector Consumer Cyclicals";
                    break;
                case "IDXHEALTH":
                    res = "IDX Sector Healthcare";
                    break;
                case "IDXFINANCE":
                    res = "IDX Sector Financials";
                    break;
                case "IDXPROPERT":
                    res = "IDX Sector Properties & Real Estate";
                    break;
                case "IDXTECHNO":
                    res = "IDX Sector Technology";
                    break;
                case "IDXINFRA":
                    res = "IDX Sector Infrastructures";
                    break;
                case "IDXTRANS":
                    res = "IDX Sector Transportation & Logistic";
                    break;
                case "IDXINVEST":
                    res = "IDX Sector Listed Investment Product";
                    break;
            }

            return res;
        }
    }
}
