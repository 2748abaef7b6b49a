/*
 * Maps the 43 positional slots of a ClientPortfolioHeader frame onto named string properties. The
 * names cover contact details, fee and percentage settings, credit and margin limits and ratios,
 * and four bank-account triples followed by a savings bank id and a sub-account number. Each
 * property is a direct read or write of one Fields index with no parsing, so percentages and
 * limits stay as text. RTClientPortfolioHeaderDataRequest shares code "75" but carries only the
 * client id.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTClientPortfolioHeaderData : RTData
    {
        public RTClientPortfolioHeaderData(RTData source)
            : base(source)
        {
            // Replaces any PacketType from the source with "75", formatted with the invariant
            // culture.
            PacketType = Convert.ToString(75, CultureInfo.InvariantCulture);
            // 43 is index 42 (KSEISubAccountNo) plus one. The properties below use every index
            // from 0 to 42, each once, with no gaps.
            AssertFieldCount(43);
        }
        public RTClientPortfolioHeaderData()
            : base(43, EnumRemoteTradingFrame.ClientPortfolioHeader)
        {
        }
        
        /// <summary>
        /// Index 0 holds the client id, the same index the one-slot
        /// RTClientPortfolioHeaderDataRequest uses for ClientId.
        /// </summary>
        public string ClientId 
        { 
            get 
            { 
                return Fields[0]; 
            } 
            set 
            { 
                Fields[0] = value; 
            } 
        }
        
        /// <summary>
        /// Slots 1 to 4 are Phone, Fax, Cellular and Email, each a free-text string passed through
        /// unchanged.
        /// </summary>
        public string Phone 
        { 
            get 
            { 
                return Fields[1]; 
            } 
            set 
            { 
                Fields[1] = value; 
            } 
        }
        
        public string Fax 
        { 
            get 
            { 
                return Fields[2]; 
            } 
            set 
            { 
                Fields[2] = value; 
            } 
        }
        
        public string Cellular 
        { 
            get 
            { 
                return Fields[3]; 
            } 
            set 
            { 
                Fields[3] = value; 
            } 
        }
        
        public string Email 
        { 
            get 
            { 
                return Fields[4]; 
            } 
            set 
            { 
                Fields[4] = value; 
            } 
        }
        
        /// <summary>
        /// CommissionPercent, WhtPercent and PenaltyPercent are kept exactly as the frame's text.
        /// Parsing a value such as "0.25", and choosing the culture for it, is up to the caller.
        /// </summary>
        public string CommissionPercent 
        { 
            get 
            { 
                return Fields[5]; 
            } 
            set 
            { 
                Fields[5] = value; 
            } 
        }
        
        public string WhtPercent 
        { 
            get 
            { 
                return Fields[6]; 
            } 
            set 
            { 
                Fields[6] = value; 
            } 
        }
        
        /// <summary>
        /// MinimumFee and OtcFee at 7 and 8 sit between the two groups of percentages. PaymentTerm
        /// at 9 comes just before PenaltyPercent at 10.
        /// </summary>
        public string MinimumFee 
        { 
            get 
            { 
                return Fields[7]; 
            } 
            set 
            { 
                Fields[7] = value; 
            } 
        }
        
        public string OtcFee 
        { 
            get 
            { 
                return Fields[8]; 
            } 
            set 
            { 
                Fields[8] = value; 
            } 
        }
        
        public string PaymentTerm 
        { 
            get 
            { 
                return Fields[9]; 
            } 
            set 
            { 
                Fields[9] = value; 
            } 
        }
        
        public string PenaltyPercent 
        { 
            get 
            { 
                return Fields[10]; 
            } 
            set 
            { 
                Fields[10] = value; 
            } 
        }
        
        /// <summary>
        /// Index 11. The portfolio detail, position and stock position classes name their currency
        /// slot CurrencyId and place it at index 3.
        /// </summary>
        public string CurencyId 
        { 
            get 
            { 
                return Fields[11]; 
            } 
            set 
            { 
                Fields[11] = value; 
            } 
        }
        
        /// <summary>
        /// OfficeId and SalesId are 12 and 13 here but 14 and 15 in RTClientPositionData.
        /// </summary>
        public string OfficeId 
        { 
            get 
            { 
                return Fields[12]; 
            } 
            set 
            { 
                Fields[12] = value; 
            } 
        }
        
        public string SalesId 
        { 
            get 
            { 
                return Fields[13]; 
            } 
            set 
            { 
                Fields[13] = value; 
            } 
        }
        
        /// <summary>
        /// OverLimit is index 14 here. RTSaveOrderSplitDataRequest has a property with the same
        /// name at index 6.
        /// </summary>
        public string OverLimit 
        { 
            get 
            { 
                return Fields[14]; 
            } 
            set 
            { 
                Fields[14] = value; 
            } 
        }
        
        /// <summary>
        /// The limit slots are spread out: MaxCreditLimit 15, CreditLimit 18, CollateralLimit 19
        /// and MinCreditLimit 27. Index order therefore does not follow the order the names
        /// suggest.
        /// </summary>
        public string MaxCreditLimit 
        { 
            get 
            { 
                return Fields[15]; 
            } 
            set 
            { 
                Fields[15] = value; 
            } 
        }
        
        /// <summary>
        /// Short and MaxShort take 16 and 17, between MaxCreditLimit and CreditLimit.
        /// </summary>
        public string Short 
        { 
            get 
            { 
                return Fields[16]; 
            } 
            set 
            { 
                Fields[16] = value; 
            } 
        }
        
        public string MaxShort 
        { 
            get 
            { 
                return Fields[17]; 
            } 
            set 
            { 
                Fields[17] = value; 
            } 
        }
        
        public string CreditLimit 
        { 
            get 
            { 
                return Fields[18]; 
            } 
            set 
            { 
                Fields[18] = value; 
            } 
        }
        
        public string CollateralLimit 
        { 
            get 
            { 
                return Fields[19]; 
            } 
            set 
            { 
                Fields[19] = value; 
            } 
        }
        
        /// <summary>
        /// MarginRatio, TopUpRatio and ForceSellRatio occupy 20 to 22. RTClientPositionData carries
        /// the same three names in the same order at 18 to 20.
        /// </summary>
        public string MarginRatio 
        { 
            get 
            { 
                return Fields[20]; 
            } 
            set 
            { 
                Fields[20] = value; 
            } 
        }
        
        public string TopUpRatio 
        { 
            get 
            { 
                return Fields[21]; 
            } 
            set 
            { 
                Fields[21] = value; 
            } 
        }
        
        public string ForceSellRatio 
        { 
            get 
            { 
                return Fields[22]; 
            } 
            set 
            { 
                Fields[22] = value; 
            } 
        }
        
        /// <summary>
        /// Index 23. The address is a single text slot, so any line structure inside it is whatever
        /// the frame carries.
        /// </summary>
        public string Addres 
        { 
            get 
            { 
                return Fields[23]; 
            } 
            set 
            { 
                Fields[23] = value; 
            } 
        }
        
        /// <summary>
        /// SavingID and ComplianceID take 24 and 25.
        /// </summary>
        public string SavingID 
        { 
            get 
            { 
                return Fields[24]; 
            } 
            set 
            { 
                Fields[24] = value; 
            } 
        }
        
        public string ComplianceID 
        { 
            get 
            { 
                return Fields[25]; 
            } 
            set 
            { 
                Fields[25] = value; 
            } 
        }
        
        /// <summary>
        /// Index 26 is a standalone account number, separate from the four numbered bank triples
        /// that start at 29.
        /// </summary>
        public string BanckAccountNo 
        { 
            get 
            { 
                return Fields[26]; 
            } 
            set 
            { 
                Fields[26] = value; 
            } 
        }
        
        public string MinCreditLimit 
        { 
            get 
            { 
                return Fields[27]; 
            } 
            set 
            { 
                Fields[27] = value; 
            } 
        }
        
        /// <summary>
        /// InterBank at 28 is the last slot before the first bank triple.
        /// </summary>
        public string InterBank 
        { 
            get 
            { 
                return Fields[28]; 
            } 
            set 
            { 
                Fields[28] = value; 
            } 
        }
        
        /// <summary>
        /// Banks 1 to 4 each take three consecutive slots: id, account number, then account name,
        /// starting at 29. Bank n begins at 29 + 3 × (n − 1), so bank 3 starts at 35 and bank 4 at
        /// 38.
        /// </summary>
        public string BankID1 
        { 
            get 
            { 
                return Fields[29]; 
            } 
            set 
            { 
                Fields[29] = value; 
            } 
        }
        
        public string BankAccountNo1 
        { 
            get 
            { 
                return Fields[30]; 
            } 
            set 
            { 
                Fields[30] = value; 
            } 
        }
        
        public string BankAccountName1 
        { 
            get 
            { 
                return Fields[31]; 
            } 
            set 
            { 
                Fields[31] = value; 
            } 
        }
        
        public string BankID2 
        { 
            get 
            { 
                return Fields[32]; 
            } 
            set 
            { 
                Fields[32] = value; 
            } 
        }
        
        public string BankAccountNo2 
        { 
            get 
            { 
                return Fields[33]; 
            } 
            set 
            { 
                Fields[33] = value; 
            } 
        }
        
        public string BankAccountName2 
        { 
            get 
            { 
                return Fields[34]; 
            } 
            set 
            { 
                Fields[34] = value; 
            } 
        }
        
        public string BankID3 
        { 
            get 
            { 
                return Fields[35]; 
            } 
            set 
            { 
                Fields[35] = value; 
            } 
        }
        
        public string BankAccountNo3 
        { 
            get 
            { 
                return Fields[36]; 
            } 
            set 
            { 
                Fields[36] = value; 
            } 
        }
        
        public string BankAccountName3 
        { 
            get 
            { 
                return Fields[37]; 
            } 
            set 
            { 
                Fields[37] = value; 
            } 
        }
        
        public string BankID4 
        { 
            get 
            { 
                return Fields[38]; 
            } 
            set 
            { 
                Fields[38] = value; 
            } 
        }
        
        public string BankAccountNo4 
        { 
            get 
            { 
                return Fields[39]; 
            } 
            set 
            { 
                Fields[39] = value; 
            } 
        }
        
        public string BankAccountName4 
        { 
            get 
            { 
                return Fields[40]; 
            } 
            set 
            { 
                Fields[40] = value; 
            } 
        }
        
        /// <summary>
        /// Index 41 follows the fourth bank triple, which ends with BankAccountName4 at 40.
        /// </summary>
        public string BankIDSavings 
        { 
            get 
            { 
                return Fields[41]; 
            } 
            set 
            { 
                Fields[41] = value; 
            } 
        }
        
        /// <summary>
        /// Index 42 is the last slot. A 44th field would go at 43 and needs the count of 43 raised
        /// in both constructors.
        /// </summary>
        public string KSEISubAccountNo 
        { 
            get 
            { 
                return Fields[42]; 
            } 
            set 
            { 
                // Like every setter here, this writes straight into Fields with no check applied
                // in this class.
                Fields[42] = value; 
            } 
        }
    }
}
