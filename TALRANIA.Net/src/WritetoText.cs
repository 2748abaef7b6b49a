/*
 * Stores one string in a file with BinaryWriter and reads it back with BinaryReader, which uses a
 * length-prefixed format. It also appends timestamped lines to monthly log files and maps screen
 * names to integer codes. WriteText and ReadText only work as a pair, since ReadText expects the
 * exact layout that BinaryWriter.Write(string) produces. Every method is static, and no state is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    class WritetoText
    {
        public static void WriteText(string targetFile, string theText)
        {
            // The old file is deleted first because OpenOrCreate does not truncate. Without this,
            // a shorter new text would leave stale trailing bytes from the earlier, longer
            // content.
            if (File.Exists(targetFile))
            {
                File.Delete(targetFile);
            }
            using (FileStream fs = new FileStream(targetFile, FileMode.OpenOrCreate))
            {
                BinaryWriter binWriter = new BinaryWriter(fs);

                // Any exception from the write is swallowed, so the caller gets no signal, and the
                // file may be left empty or partly written.
                try
                {
                    binWriter.Write(theText);
                    binWriter.Close();
                }
                catch
                {}
            }
        }

        public static void writelog(string log)
        {
            // This relative folder is resolved against the process's current working directory,
            // not the executable's folder.
            string sourcepath = "log";
            sourcepath = sourcepath + Path.DirectorySeparatorChar.ToString();

            if (!System.IO.Directory.Exists(sourcepath))
            {
                System.IO.Directory.CreateDirectory(sourcepath);
            }

            // The file name is a four-digit year followed by a two-digit month, so month 3 gives a
            // name ending in 03.txt. One file therefore collects a whole month.
            string myval = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + ".txt";
            sourcepath = sourcepath + myval;

            // "hh" is the 12-hour clock with no AM/PM marker, so morning and evening entries look
            // alike. MMM uses the current culture's month abbreviation.
            string log2 = DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss") + " "  + log;
            if (!System.IO.File.Exists(sourcepath))
            {
                 
                using (StreamWriter sw = System.IO.File.CreateText(sourcepath))
                {
                    sw.WriteLine(log2);

                }
            }
            else
            {             
                using (StreamWriter sw1 = System.IO.File.AppendText(sourcepath))
                {
                    sw1.WriteLine(log2);
                }
            }
        }

        /// <summary>
        /// Returns the stored string. Returns "" when the file is missing, when reading throws (for
        /// example, a file not written by WriteText), or when the stored string is itself empty.
        /// </summary>
        public static string ReadText(string targetFile)
        {
            if (File.Exists(targetFile))
            {
                // OpenOrCreate cannot create anything here, because the file's existence was just
                // checked.
                using (FileStream fs = new FileStream(targetFile, FileMode.OpenOrCreate))
                {
                    BinaryReader binReader = new BinaryReader(fs);
                    try
                    {
              
                        string val = binReader.ReadString();

                        binReader.Close();
                        if (val != "")
                            return val;
                    }
                    catch
                    {}
                }
            }
            return "";
        }

        public static void writelogTradeList(string log)
        {



            // This log uses a name like the monthly log with a TradeList suffix, and it goes in
            // the executable's folder, not the working-directory "log" folder.
            string sourcepath1 = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + "TradeList.txt";
           string   sourcepath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\"+ sourcepath1;

            string log2 = DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss") + " " + log;
            if (!System.IO.File.Exists(sourcepath))
            {

                using (StreamWriter sw = System.IO.File.CreateText(sourcepath))
                {


                    sw.WriteLine(log2);

                }
            }
            else
            {
                using (StreamWriter sw1 = System.IO.File.AppendText(sourcepath))
                {






                    sw1.WriteLine(log2);
                }
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so callers must pass the names as spelled here,
        /// such as "Current Portofolio". Any unmatched name, null included, returns 1000. "Selected
        /// Quote" returns 0.
        /// </summary>
        public static int FormatCollectionManager(string thenode)
        {
            switch (thenode)
            {
                case "Current Portofolio":
                    return 101;
                case "Buy Regular":
                    return 9;
                case "Sell Regular":
                    return 10;
                case "Order Send":
                    return 20;
                case "Amend":
                    return 11;
                case "Withdraw":
                    return 21;
                case "Order List":
                    return 200;
                case "Trade List":
                    return 204;
                case "Transaction Form":
                    return 8;
                case "Order Book":
                    return 600;
                case "Selected Quote":
                    return 0;
                case "Index - IDX Index":
                    return 801;
                case "Index - IDX Index Detail":
                    return 806;
                case "Index - Regional Index":
                    return 804;
                case "Foreign Exchange":
                    return 802;
                case "All Brokers":
                    return 805;
                case "All Stocks":
                    return 808;
                case "Stock Trade/Time Detail":
                    return 300;
                case "Stock Price/Volume Summary":
                    return 301;
                case "Stock-Broker Buy/Sell Activity":
                    return 303;
                case "Top 20 Stock Volume":
                    return 311;
                case "Top 20 Stock Value":
                    return 312;
                case "Top 20 Stock Active":
                    return 313;
                case "Top 20 Stock Gainer":
                    return 314;
                case "Top 20 Stock Loser":
                    return 315;
                case "Top 20 Broker Volume":
                    return 325;
                case "Top 20 Broker Value":
                    return 326;
                case "Top 20 Broker Active":
                    return 327;
                case "Running Trade":
                    return 704;
                case "Daily Chart":
                    return 302;
                case "Historical Chart":
                    return 304;
                case "Company Profile":
                    return 310;
                


            }

            
            return 1000;

        }
    }
}
