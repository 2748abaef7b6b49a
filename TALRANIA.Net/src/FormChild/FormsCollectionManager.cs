/*
 * Tracks every child form the program opens in one static list shared by all managers, opens
 * numbered forms on request, and saves and restores their window layout through a repository
 * manager. DisplayForm maps a form number to a category through _formlist and to a type name built
 * from the number. It then reuses a copy found by get_form or builds one by reflection in
 * create_form, and either parents it to the MDI window or, for numbers in Program.OutofMDI, shows
 * it as a taskbar window. Forms built by the class get frmXXX_FormClosed, so a closed form leaves
 * the list while a hidden one stays. CheckIn writes the bounds of visible forms, keyed by type
 * name, into one layout stored under the manager's name, and Checkout reads it back to recreate or
 * move the forms. The repository manager must be set before CheckIn, Checkout or the close of any
 * tracked form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using TALRANIA.LayoutTools;

namespace TALRANIA.Net.FormChild
{
    public class FormsCollectionManager : IManagedControl
    {
        /// <summary>
        /// Holds every form that create_form has built, in creation order, minus those whose
        /// FormClosed handler has run. Being static, it is shared by all instances, so any
        /// manager's CheckIn, get_form or ShowAllForm sees forms opened through any other. Lookups
        /// compare each entry's full type name, and one type may appear several times for Generic
        /// forms.
        /// </summary>
        static ArrayList mArrayForm = new ArrayList();
        /// <summary>
        /// Parent given to forms opened inside the MDI window by Checkout and DisplayForm;
        /// frmXXX_FormClosed also reads its ActiveMdiChild.
        /// </summary>
        Form _MDIParent;
	/// <summary>
	/// One list window shared by all instances; ShowFormList refills and shows it.
	/// </summary>
	static FormFormList fLst = new FormFormList();

        /// <summary>
        /// Name under which CheckIn stores this manager's layout and Checkout and frmXXX_FormClosed
        /// read it back; it is also the id of the outer LayoutControl.
        /// </summary>
        string _Name;
        /// <summary>
        /// Storage used by CheckIn, Checkout and frmXXX_FormClosed; each of those throws
        /// NullReferenceException while it is null.
        /// </summary>
        IRepositoryManager _RepManager;
		
		/// <summary>
		/// Read-only; set once by the constructor.
		/// </summary>
		public Form MdiParent
        {
			get{
                return this._MDIParent;
			}
		}
        public string Name
        {   
            get
            {
                return _Name;
            }
        }
        /// <summary>
        /// Saves the layout of every visible form in the shared list as one LayoutControl named
        /// _Name. Hidden forms, including those hidden by HideAllForm, are left out, so Checkout
        /// will not bring them back. Each entry is keyed by the form's full type name, so two
        /// visible copies of one Generic type produce the same key, and which values remain then
        /// depends on LayoutControl.SetData.
        /// </summary>
        public void CheckIn()
		{
			LayoutControl control = new LayoutControl(_Name);
			for (int i = 0; i < mArrayForm.Count; i++)
			{
				Form childform = (Form)mArrayForm[i];
				if (childform.Visible)
				{
					string Name = childform.GetType().ToString();
					LayoutControl f = new LayoutControl(Name);

                    // Numbers are written with InvariantCulture so that Checkout, which parses
                    // with the same culture, reads them back whatever the user's regional
                    // settings.
                    f.SetData("Top", childform.Top.ToString(System.Globalization.CultureInfo.InvariantCulture));
					f.SetData("Left", childform.Left.ToString(System.Globalization.CultureInfo.InvariantCulture));
					f.SetData("Height", childform.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
					f.SetData("Width", childform.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    // Only visible forms reach this point, so this always writes "True", which
                    // Convert.ToBoolean in Checkout accepts.
                    f.SetData("Visible", childform.Visible.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    // Exact type match: a subclass of Form600 would not have its StockId stored.
                    if (childform.GetType() == typeof(Form600))
                    {
                        f.SetData("StockId", ((Form600)childform).StockId);
                    }

					// The child's serialised data is nested as one string value under its type
					// name.
					control.SetData(f.LayoutId, (string)f.Data);
				}
			}
			// The whole layout goes to the repository in one call, after all forms have been read.
			_RepManager.CheckInLayout(control);
		}
		/// <summary>
		/// Restores the forms named in the layout stored under _Name. For each type name the first
		/// open copy is reused, or else one is created by reflection; a name with no matching type
		/// gives null from create_form and is skipped. The form is then put under _MDIParent and
		/// given its saved bounds, visibility and, for Form600, StockId.
		/// </summary>
		public void Checkout()
        {
            // A null result from CheckoutLayout throws NullReferenceException here when .Data is
            // read.
            LayoutControl c = new LayoutControl((string)_RepManager.CheckoutLayout(_Name).Data, _Name);
			string[] Snames = c.GetNameList();
			for (int i = 0; i < Snames.Length;i++)
			{
                // Only the first copy of a type is restored, which fits the one entry per type
                // name that CheckIn writes.
                Form childform = get_form(Snames[i], 0);
                if (childform == null)
                {
                    childform = create_form(Snames[i]);
                }
				if (childform!=null)
				{
					// An existing copy, even one shown outside the MDI window, is moved under this
					// manager's parent.
					childform.MdiParent = _MDIParent;
					// Subscribing makes the form leave the shared list when it closes.
					childform.FormClosed+=new FormClosedEventHandler(frmXXX_FormClosed);
					
					// Properties are set in order, so a FormatException or OverflowException on
					// one value stops this form there: values already set stay, the rest and Show
					// are skipped, and the loop goes on to the next name. A stored Top of
					// "3000000000" overflows Int32, so that form keeps its current bounds and is
					// not shown by this call. Any other exception is rethrown.
					try
					{
                        LayoutControl lf = new LayoutControl(c.GetData(Snames[i]), Snames[i]);
                        childform.Top = Convert.ToInt32(lf.GetData("Top"), System.Globalization.CultureInfo.InvariantCulture);
                        childform.Left = Convert.ToInt32(lf.GetData("Left"), System.Globalization.CultureInfo.InvariantCulture);
                        childform.Height = Convert.ToInt32(lf.GetData("Height"), System.Globalization.CultureInfo.InvariantCulture);
                        childform.Width = Convert.ToInt32(lf.GetData("Width"), System.Globalization.CultureInfo.InvariantCulture);
                        // Layouts written by CheckIn hold "True" for every stored form, so this
                        // normally makes the form visible even before Show.
                        childform.Visible = Convert.ToBoolean(lf.GetData("Visible"), System.Globalization.CultureInfo.InvariantCulture);
                        if (childform.GetType() == typeof(Form600))
                        {
                            ((Form600)childform).StockId = lf.GetData("StockId");
                        }

						childform.Show();
					}
					catch (FormatException){}
					catch (OverflowException){}
					catch  {throw;}
				}
			}
		}
		/// <summary>
		/// Returns null.
		/// </summary>
		public System.Collections.ObjectModel.Collection<ILayout> Layouts
		{
			get
			{
                return null;
			}
		}
		/// <summary>
		/// Copies the shared list into a new collection, so adding to or removing from the result
		/// leaves mArrayForm as it is. Every tracked form must implement IManagedControl, or the
		/// cast throws InvalidCastException.
		/// </summary>
		public System.Collections.ObjectModel.Collection<IManagedControl> ManagedChildren
		{
			get{
                IManagedControl[] array = new IManagedControl[mArrayForm.Count];
				for (int i = 0; i < mArrayForm.Count; i++)
				{
                    array[i] = (IManagedControl)mArrayForm[i];
				}
                return new System.Collections.ObjectModel.Collection<IManagedControl>(array);
			}
		}
		/// <summary>
		/// Can be replaced after construction; later CheckIn, Checkout and close handling use the
		/// new value.
		/// </summary>
		public IRepositoryManager RepositoryManager
		{
			get{
                return _RepManager;
			}
            set
            {
                _RepManager = value;
            }
		}
        /// <summary>
        /// Static, so it lists the forms of all managers. Entries are each form's Name property,
        /// not its type name, in list order; the items are cleared first so repeated calls do not
        /// duplicate them.
        /// </summary>
        public static void ShowFormList()
        {
            fLst.SharedListForm.Items.Clear();
            for (int i = 0; i < mArrayForm.Count; i++)
            {
                Form childform = (Form)mArrayForm[i];
                fLst.SharedListForm.Items.Add(childform.Name);
            }
            fLst.Show();
        }
		/// <summary>
		/// One row of _formlist: a form number with a type name, an enum value and a category.
		/// DisplayForm(int) reads FormNumber and Category; the type name used to open the form is
		/// rebuilt from the number.
		/// </summary>
		private struct StFormList{
			public int FormNumber ;
            public string Name;
            public EnumS21FormType Type ;
            public S21FormCategories Category;
            public StFormList( 
			int formNumber ,
            string name ,
            EnumS21FormType theType ,
            S21FormCategories categories)
			{
				FormNumber=formNumber;
                Name=name;
                Type=theType;
                Category=categories;
			}

		};
		
		/// <summary>
		/// The entries are not in number order and are searched linearly, so the first entry with a
		/// given number wins. A number that is missing here makes DisplayForm(int) return null.
		/// Names written as text are of forms this program does not have: create_form finds no
		/// type for them, so DisplayForm returns null.
		/// </summary>
		StFormList[] _formlist = new StFormList[]
          {
              new StFormList(0, typeof( TALRANIA.Net.FormChild.Form000).ToString(), EnumS21FormType.Form000StockView, 
                    S21FormCategories.Singleton),				
            new StFormList(1, typeof(TALRANIA.Net.FormChild.Form001).ToString(), EnumS21FormType.Form001ChangePassword, 
	            S21FormCategories.Singleton),				
            new StFormList(2, "TALRANIA.Net.FormChild.Form002", EnumS21FormType.Form002ChangePIN, 
	            S21FormCategories.Singleton),				
            new StFormList(3, typeof(TALRANIA.Net.FormChild.Form003).ToString(), EnumS21FormType.Form003LogOnPIN, 
	            S21FormCategories.Singleton),
            new StFormList(8, typeof(TALRANIA.Net.FormChild.Form008).ToString(), EnumS21FormType.Form008TransactionForm, 
	            S21FormCategories.Singleton),
            new StFormList(9, typeof(TALRANIA.Net.FormChild.Form009).ToString(), EnumS21FormType.Form009Buy, 
	            S21FormCategories.IsOrderType),

            new StFormList(10, typeof(TALRANIA.Net.FormChild.Form010).ToString(), EnumS21FormType.Form010Sell, 
	            S21FormCategories.IsOrderType),
            new StFormList(11, "TALRANIA.Net.FormChild.Form011", EnumS21FormType.Form011AmmendBuy, 
	            S21FormCategories.IsOrderType),
            new StFormList(12, typeof(TALRANIA.Net.FormChild.Form012).ToString(), EnumS21FormType.Form012AmmendSell, 
	            S21FormCategories.IsOrderType),
            new StFormList(20, "TALRANIA.Net.FormChild.Form020", EnumS21FormType.Form020OrderSend, 
	            S21FormCategories.Singleton),
	            
            new StFormList(21, typeof(TALRANIA.Net.FormChild.Form021).ToString(), EnumS21FormType.Form021Withdraw, 
	            S21FormCategories.IsOrderType),
            new StFormList(23, typeof(TALRANIA.Net.FormChild.Form023).ToString(), EnumS21FormType.Form023BuyArms, 
	            S21FormCategories.IsOrderType),
            new StFormList(24, typeof(TALRANIA.Net.FormChild.Form024).ToString(), EnumS21FormType.Form024SellArms, 
	            S21FormCategories.IsOrderType),
            new StFormList(25, typeof(TALRANIA.Net.FormChild.Form025).ToString(), EnumS21FormType.Form025SellPortfolio, 
	            S21FormCategories.IsOrderType),

			new StFormList(26, typeof(TALRANIA.Net.FormChild.Form026).ToString(), EnumS21FormType.Form026Sell_OCO, 
	            S21FormCategories.IsOrderType),
	            
			new StFormList(27, typeof(TALRANIA.Net.FormChild.Form027).ToString(), EnumS21FormType.Form027OrderMatrix, 
	            S21FormCategories.IsOrderType),

			new StFormList(28, typeof(TALRANIA.Net.FormChild.Form028).ToString(), EnumS21FormType.Form028AmendSpeedOrder, 
	            S21FormCategories.Singleton),

			new StFormList(29, "TALRANIA.Net.FormChild.Form029", EnumS21FormType.Form029WithdrawSpeedOrder, 
	            S21FormCategories.Singleton),	            

			new StFormList(69, "TALRANIA.Net.FormChild.Form069", EnumS21FormType.Form69WithdrawCashStock, 
	            S21FormCategories.IsOrderType),
            
			new StFormList(70, typeof(TALRANIA.Net.FormChild.Form070).ToString(), EnumS21FormType.Form070FastBuySell, 
	            S21FormCategories.IsOrderType),
	            
			new StFormList(13, "TALRANIA.Net.FormChild.Form013", EnumS21FormType.Form013AdvertisingBuy, 
	            S21FormCategories.IsOrderType),
	            
			new StFormList(14, "TALRANIA.Net.FormChild.Form014", EnumS21FormType.Form014AdvertisingSell, 
	            S21FormCategories.IsOrderType),
	            
            new StFormList(101, typeof(TALRANIA.Net.FormChild.Form101).ToString(), EnumS21FormType.Form101Portfolio, 
	            S21FormCategories.Singleton),  
            new StFormList(200, typeof(TALRANIA.Net.FormChild.Form200).ToString(), EnumS21FormType.Form200AllOrder, 
	            S21FormCategories.Singleton),	
            new StFormList(204, "TALRANIA.Net.FormChild.Form204", EnumS21FormType.Form204TradeList, 
	            S21FormCategories.Singleton),
	            
            new StFormList(299, "TALRANIA.Net.FormChild.Form299", EnumS21FormType.Form299ArmsList, 
	            S21FormCategories.Singleton),
	            
            new StFormList(302, typeof(TALRANIA.Net.FormChild.Form302).ToString(), EnumS21FormType.Form302PriceByTime, 
	            S21FormCategories.Singleton),
	            
            new StFormList(303, "TALRANIA.Net.FormChild.Form303", EnumS21FormType.Form303PivotCalculator, 
	            S21FormCategories.Singleton),
            new StFormList(304, "TALRANIA.Net.FormChild.Form304", EnumS21FormType.Form304GridHistory, 
	            S21FormCategories.Singleton),
            new StFormList(305, "TALRANIA.Net.FormChild.Form305", EnumS21FormType.Form305StockWatchList, 
	            S21FormCategories.Singleton),
            new StFormList(306, typeof(TALRANIA.Net.FormChild.Form306).ToString(), EnumS21FormType.Form306StockValuation, 
	            S21FormCategories.Singleton),
            new StFormList(307, typeof(TALRANIA.Net.FormChild.Form307).ToString(), EnumS21FormType.Form307Top20, 
	            S21FormCategories.Singleton),
            new StFormList(308, "TALRANIA.Net.FormChild.Form308", EnumS21FormType.Form308StockNotation, 
	            S21FormCategories.Singleton),
            new StFormList(310, "TALRANIA.Net.FormChild.Form310", EnumS21FormType.Form310CompanyProfiles, 
	            S21FormCategories.Singleton),
	            
            new StFormList(311, typeof(TALRANIA.Net.FormChild.Form311).ToString(), EnumS21FormType.Form311Top20VolRG_Stock, 
	            S21FormCategories.Singleton),
            new StFormList(312, typeof(TALRANIA.Net.FormChild.Form312).ToString(), EnumS21FormType.Form312Top20ValRG_Stock, 
	            S21FormCategories.Singleton),
            new StFormList(313, typeof(TALRANIA.Net.FormChild.Form313).ToString(), EnumS21FormType.Form313Top20ActRG_Stock, 
	            S21FormCategories.Singleton),
            new StFormList(314, typeof(TALRANIA.Net.FormChild.Form314).ToString(), EnumS21FormType.Form314Top20GainerRG, 
	            S21FormCategories.Singleton),
            new StFormList(315, typeof(TALRANIA.Net.FormChild.Form315).ToString(), EnumS21FormType.Form315Top20LoserRG, 
	            S21FormCategories.Singleton),
            new StFormList(316, typeof(TALRANIA.Net.FormChild.Form316).ToString(), EnumS21FormType.Form316Top20PGainerRG, 
	            S21FormCategories.Singleton),
            new StFormList(317, typeof(TALRANIA.Net.FormChild.Form317).ToString(), EnumS21FormType.Form317Top20PLoserRG, 
	            S21FormCategories.Singleton),
	            
            new StFormList(318, typeof(TALRANIA.Net.FormChild.Form318).ToString(), EnumS21FormType.Form318Top20VolNRG_Stock, 
	            S21FormCategories.Singleton),
            new StFormList(319, typeof(TALRANIA.Net.FormChild.Form319).ToString(), EnumS21FormType.Form319Top20ValNRG_Stock, 
	            S21FormCategories.Singleton),
            new StFormList(320, typeof(TALRANIA.Net.FormChild.Form320).ToString(), EnumS21FormType.Form320Top20ActNRG_Stock, 
	            S21FormCategories.Singleton),
            new StFormList(321, typeof(TALRANIA.Net.FormChild.Form321).ToString(), EnumS21FormType.Form321Top20GainerNRG, 
	            S21FormCategories.Singleton),
            new StFormList(322, typeof(TALRANIA.Net.FormChild.Form322).ToString(), EnumS21FormType.Form322Top20LoserNRG, 
	            S21FormCategories.Singleton),
            new StFormList(323, typeof(TALRANIA.Net.FormChild.Form323).ToString(), EnumS21FormType.Form323Top20PGainerNRG,
	            S21FormCategories.Singleton),
            new StFormList(324, typeof(TALRANIA.Net.FormChild.Form324).ToString(), EnumS21FormType.Form324Top20PLoserNRG, 
	            S21FormCategories.Singleton),
            new StFormList(325, typeof(TALRANIA.Net.FormChild.Form325).ToString(), EnumS21FormType.Form325Top20Vol_Broker, 
	            S21FormCategories.Singleton),
            new StFormList(326, "TALRANIA.Net.FormChild.Form326", EnumS21FormType.Form326Top20Val_Broker, 
	            S21FormCategories.Singleton),
            new StFormList(327, "TALRANIA.Net.FormChild.Form327", EnumS21FormType.Form327Top20Act_Broker, 
	            S21FormCategories.Singleton),
            new StFormList(329, "TALRANIA.Net.FormChild.Form329", EnumS21FormType.Form329DomesticForeignTransaction,
	            S21FormCategories.Singleton),
            new StFormList(349, "TALRANIA.Net.FormChild.Form349", EnumS21FormType.Form349TradeList, 
	            S21FormCategories.Singleton),
            new StFormList(350, "TALRANIA.Net.FormChild.Form350", EnumS21FormType.Form350TradeListHistory, 
	            S21FormCategories.Singleton),
            new StFormList(351, "TALRANIA.Net.FormChild.Form351", EnumS21FormType.Form351VolByPriceWeb, 
	            S21FormCategories.Singleton),
            new StFormList(352, "TALRANIA.Net.FormChild.Form352", EnumS21FormType.Form352NetBuySell, 
	            S21FormCategories.Singleton),
            new StFormList(354, typeof(TALRANIA.Net.FormChild.Form354).ToString(), EnumS21FormType.Form354ChartHistoryWeb, 
	            S21FormCategories.Singleton),
            new StFormList(355, typeof(TALRANIA.Net.FormChild.Form355).ToString(), EnumS21FormType.Form355OrderTrackingWeb, 
	            S21FormCategories.Generic),
            new StFormList(357, typeof(TALRANIA.Net.FormChild.Form357).ToString(), EnumS21FormType.Form357OrderTrackingbyMarket, 
	            S21FormCategories.Singleton),
            new StFormList(358, "TALRANIA.Net.FormChild.Form358", EnumS21FormType.Form358NetBuySell, 
	            S21FormCategories.Singleton),	
            new StFormList(359, "TALRANIA.Net.FormChild.Form359", EnumS21FormType.Form359NetBuySellBroker, 
	            S21FormCategories.Singleton),	
            new StFormList(365, "TALRANIA.Net.FormChild.Form365", EnumS21FormType.Form365HeatMap, 
	            S21FormCategories.Singleton),	
            new StFormList(368, "TALRANIA.Net.FormChild.Form368", EnumS21FormType.Form368StockMarketSummaryHistory, 
	            S21FormCategories.Singleton),
            new StFormList(600, typeof(TALRANIA.Net.FormChild.Form600).ToString(), EnumS21FormType.Form600OrderBook, 
                S21FormCategories.Generic),
            new StFormList(601, typeof(TALRANIA.Net.FormChild.Form601).ToString(), EnumS21FormType.Form601OrderBookNew, 
	            S21FormCategories.IsOrderType),
            new StFormList(700, typeof(TALRANIA.Net.FormChild.Form700).ToString(), EnumS21FormType.Form700LiveOrder, 
	            S21FormCategories.Singleton),
            new StFormList(704, typeof(TALRANIA.Net.FormChild.Form704).ToString(), EnumS21FormType.Form704LiveTrade, 
	            S21FormCategories.Singleton),
            new StFormList(801, typeof(TALRANIA.Net.FormChild.Form801).ToString(), EnumS21FormType.Form801JSXIndex, 
	            S21FormCategories.Singleton),
            new StFormList(802, typeof(TALRANIA.Net.FormChild.Form802).ToString(), EnumS21FormType.Form802ForexIndex, 
	            S21FormCategories.Singleton),
            new StFormList(803, typeof(TALRANIA.Net.FormChild.Form803).ToString(), EnumS21FormType.Form803Setting, 
	            S21FormCategories.Singleton),
            new StFormList(804, "TALRANIA.Net.FormChild.Form804", EnumS21FormType.Form804RegionalIndex, 
	            S21FormCategories.Singleton),
            new StFormList(805, "TALRANIA.Net.FormChild.Form805", EnumS21FormType.Form805AllBrokers,
	            S21FormCategories.Singleton),
            new StFormList(806, "TALRANIA.Net.FormChild.Form806", EnumS21FormType.Form806JSXIndexDetail,
	            S21FormCategories.Singleton),
            new StFormList(808, typeof(TALRANIA.Net.FormChild.Form808).ToString(), EnumS21FormType.Form808AllStockView,
	            S21FormCategories.Singleton),
            new StFormList(811, "TALRANIA.Net.FormChild.Form811", EnumS21FormType.Form811DailyNews,
	            S21FormCategories.Singleton),
            new StFormList(814, "TALRANIA.Net.FormChild.Form814", EnumS21FormType.Form814Info,
	            S21FormCategories.Singleton),
            new StFormList(820, "TALRANIA.Net.FormChild.Form820", EnumS21FormType.Form820CorporateAction,
                S21FormCategories.Singleton),
            new StFormList(821, typeof(TALRANIA.Net.FormChild.Form821).ToString(), EnumS21FormType.Form821NewChart,
                S21FormCategories.Singleton),
            new StFormList(822, typeof(TALRANIA.Net.FormChild.Form822).ToString(), EnumS21FormType.Form822NewIntradayChart,
                S21FormCategories.Singleton),
            new StFormList(830, typeof(TALRANIA.Net.FormChild.Form830).ToString(), EnumS21FormType.Form830IncomeStatement,
                S21FormCategories.Singleton),
            new StFormList(833, "TALRANIA.Net.FormChild.Form833", EnumS21FormType.Form833MarketSummary,
                S21FormCategories.Singleton),
            new StFormList(834, "TALRANIA.Net.FormChild.Form834", EnumS21FormType.Form834CorporateAction,
                S21FormCategories.Singleton),
            new StFormList(835, typeof(TALRANIA.Net.FormChild.Form835).ToString(), EnumS21FormType.Form835OrderDetailBuy,
                S21FormCategories.Singleton),
            new StFormList(836, typeof(TALRANIA.Net.FormChild.Form836).ToString(), EnumS21FormType.Form836OrderDetailSell,
                S21FormCategories.Singleton),
            new StFormList(837, typeof(TALRANIA.Net.FormChild.Form837).ToString(), EnumS21FormType.Form837StockScreener,
                S21FormCategories.Singleton),
            new StFormList(887, "TALRANIA.Net.FormChild.Form887", EnumS21FormType.Form887MessageOrder,
                S21FormCategories.Singleton),
            new StFormList(888, typeof(TALRANIA.Net.FormChild.Form888).ToString(), EnumS21FormType.Form888ThemeSetting,
                S21FormCategories.Singleton),
            new StFormList(889, "TALRANIA.Net.FormChild.Form889", EnumS21FormType.Form889UserSetting,
                S21FormCategories.Singleton),

          new StFormList(999, typeof( TALRANIA.Net.FormChild.Form999).ToString(), EnumS21FormType.Form999Message, 
	            S21FormCategories.Singleton)
          };
		/// <summary>
		/// Stores the layout name, repository and MDI parent; no forms are created until
		/// DisplayForm or Checkout runs.
		/// </summary>
		public FormsCollectionManager(string name, IRepositoryManager repositoryManager, Form parent)
		{
			_Name = name;
            _MDIParent = parent;
			_RepManager = repositoryManager;
		}
		/// <summary>
		/// Looks the number up in _formlist to learn its category and delegates; for example 600
		/// finds Generic and opens or reuses a Form600.
		/// </summary>
		public Form DisplayForm(int formNumber)
		{
			for (int i = 0; i < this._formlist.Length; i++)
			{
				if (formNumber == _formlist[i].FormNumber)
				{
					return DisplayForm(formNumber, _formlist[i].Category);
				}
			}
			return null;
		}
		/// <summary>
		/// Same lookup as DisplayForm(int), passing the bounds on to the category overload that
		/// applies them.
		/// </summary>
		public Form DisplayForm(int formNumber , int left , int top , int width , int height)
		{
			for (int i = 0; i < this._formlist.Length; i++)
			{
				if (formNumber == _formlist[i].FormNumber)
				{
					return DisplayForm(formNumber, _formlist[i].Category , left , top , width , height);
				}
			}
			return null;
		}
		/// <summary>
		/// Opens or reuses a form by number and category and returns it, or null when the category
		/// is none of the three handled or no type with the built name exists. The category decides
		/// which existing copy, if any, is reused; the form is then shown outside the MDI window if
		/// its number is in Program.OutofMDI, or else as an MDI child.
		/// </summary>
		public Form DisplayForm(int formNumber, S21FormCategories category)
		{
			// D03 pads to at least three digits: 9 gives "TALRANIA.Net.FormChild.Form009", 600
			// gives "TALRANIA.Net.FormChild.Form600", and 1234 stays four digits. This must equal
			// the form's full type name for get_form and create_form to find it.
			string formname = "TALRANIA.Net.FormChild.Form" + formNumber.ToString("D03",System.Globalization.CultureInfo.InvariantCulture);
            Form childform = null;
			switch(category)
			{
				// Generic forms allow several copies: the first hidden copy is reused, and if
				// every copy is visible the search runs past the end, get_form returns null and a
				// new copy is created below. With two visible Form600 copies, indexes 0 and 1 are
				// visible and index 2 returns null.
				case S21FormCategories.Generic:
					int index=0;
					childform = get_form(formname , index++);
					while(childform!=null && childform.Visible==true)
					{
						childform = get_form(formname , index++);
					}
					break;
				// The one open copy is reused whether visible or hidden; a new one is made only
				// when none is open.
				case S21FormCategories.Singleton:
					childform = get_form(formname , 0);
					break;
				case S21FormCategories.IsOrderType:
					// The existing copy is looked up after the closing calls below, so a copy
					// they close is not shown again but made anew.
					// HideForm closes, not hides, and only the first copy of each type. Closing
					// fires frmXXX_FormClosed, which drops the form from mArrayForm. Types such as
					// Form027, Form069, Form070 and Form601 are not in this list and stay open.
					HideForm(typeof(Form009).ToString());
					HideForm(typeof(Form010).ToString());
					HideForm("TALRANIA.Net.FormChild.Form011");
					HideForm(typeof(Form012).ToString());
					HideForm("TALRANIA.Net.FormChild.Form013");
					HideForm("TALRANIA.Net.FormChild.Form014");
					HideForm(typeof(Form023).ToString());
					HideForm(typeof(Form024).ToString());
					HideForm(typeof(Form025).ToString());
					HideForm(typeof(Form026).ToString());
					HideForm("TALRANIA.Net.FormChild.Form020");
					HideForm(typeof(Form021).ToString());
					childform = get_form(formname , 0);
					break;
				// Any other category value opens nothing.
				default:
					return null;
			}

            //Check if in program.cs out of MDI
            if (Program.OutofMDI != null)
            {
                // A number listed in Program.OutofMDI, when created here, becomes a top-level
                // window with its own taskbar button and no MDI parent.
                for (int i = 0; i < Program.OutofMDI.Length; i++)
                {
                    if (formNumber == Program.OutofMDI[i])
                    {
                        // make it out of MDI
                        if (childform == null)
                        {
                            try
                            {
                                // A name that matches no type returns null at once.
                                childform = create_form(formname);
                                if (childform == null) return null;

                                childform.ShowInTaskbar = true;
                                childform.FormClosed += new FormClosedEventHandler(frmXXX_FormClosed);
                                childform.Show();
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // An existing copy is shown as it is; its MdiParent and taskbar
                            // setting are not changed.
                            if (childform != null)
                                childform.Show();
                        }
                        childform.BringToFront();
                        return childform;
                    }
                }
            }

            // New MDI children are centred and kept off the taskbar; an existing copy keeps its
            // position and is only shown and raised.
            if (childform == null) // into MDI
            {
                childform = create_form(formname);
                if (childform == null) return null;

                childform.MdiParent = _MDIParent;
                childform.StartPosition = FormStartPosition.CenterScreen;
                childform.ShowInTaskbar = false;
                childform.FormClosed += new FormClosedEventHandler(frmXXX_FormClosed);
            }
            // Show makes a hidden copy visible again, and BringToFront raises it above the other
            // children.
            childform.Show();
            childform.BringToFront();
            return childform;
		}

		/// <summary>
		/// Works like DisplayForm(int, S21FormCategories) but also sets bounds on the chosen form,
		/// whether new or reused. For a number in Program.OutofMDI it returns from that branch
		/// before the bounds are applied, so left, top, width and height are not used there.
		/// </summary>
		public Form DisplayForm(int formNumber, S21FormCategories category , int left , int top , int width , int height)
		{
			string formname = "TALRANIA.Net.FormChild.Form" + formNumber.ToString("D03",System.Globalization.CultureInfo.InvariantCulture);
            Form childform = null;
			switch(category)
			{
				case S21FormCategories.Generic:
					int index=0;
					childform = get_form(formname , index++);
					while(childform!=null && childform.Visible==true)
					{
						childform = get_form(formname , index++);
					}
					break;
				case S21FormCategories.Singleton:
					childform = get_form(formname , 0);
					break;
				case S21FormCategories.IsOrderType:
					// These closes behave as in the IsOrderType case of the overload without
					// bounds.
					HideForm(typeof(Form009).ToString());
					HideForm(typeof(Form010).ToString());
					HideForm("TALRANIA.Net.FormChild.Form011");
					HideForm(typeof(Form012).ToString());
					HideForm("TALRANIA.Net.FormChild.Form013");
					HideForm("TALRANIA.Net.FormChild.Form014");
					HideForm(typeof(Form023).ToString());
					HideForm(typeof(Form024).ToString());
					HideForm(typeof(Form025).ToString());
					HideForm(typeof(Form026).ToString());
					HideForm("TALRANIA.Net.FormChild.Form020");
					HideForm(typeof(Form021).ToString());
					childform = get_form(formname , 0);
					break;
				default:
					return null;
			}

            //Check if in program.cs out of MDI
            if (Program.OutofMDI != null)
            {
                for (int i = 0; i < Program.OutofMDI.Length; i++)
                {
                    if (formNumber == Program.OutofMDI[i])
                    {
                        // make it out of MDI
                        if (childform == null)
                        {
                            try
                            {
                                childform = create_form(formname);
                                if (childform == null) return null;

                                childform.ShowInTaskbar = true;
                                childform.FormClosed += new FormClosedEventHandler(frmXXX_FormClosed);
                                childform.Show();
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            if (childform != null)
                                childform.Show();
                        }
                        childform.BringToFront();
                        return childform;
                    }
                }
            }
			
			if(childform == null) // into MDI
			{
                childform = create_form(formname);
                if (childform == null)
                    return null;

				childform.MdiParent = _MDIParent;
				// Manual makes the form keep the Top and Left set below, instead of being placed
				// by Windows Forms when first shown.
				childform.StartPosition = FormStartPosition.Manual;
                childform.ShowInTaskbar = false;
                childform.FormClosed += new FormClosedEventHandler(frmXXX_FormClosed);
			}
            // The four values are set between SuspendLayout and ResumeLayout so the form lays out
            // its controls once after all of them change, not after each.
            childform.SuspendLayout();
			childform.Top = top;
			childform.Left = left;
			childform.Width = width;
			childform.Height = height;
            childform.BringToFront();
            childform.ResumeLayout();
			// Show comes after the bounds, so a new form first appears at its given place and
			// size.
			childform.Show();
            return childform;
		}
		/// <summary>
		/// Closes the first open copy of the named type and returns true, or returns false when
		/// none is open; the name must be a full type name. Closing runs frmXXX_FormClosed, which
		/// removes the form from the shared list, unless a FormClosing handler cancels the close,
		/// in which case true is still returned.
		/// </summary>
		public static bool HideForm(string formName)
		{
			Form childform = get_form(formName,0);
			if (childform != null)
			{
				childform.Close();
				return true;
			}
			return false;
		}

        /// <summary>
        /// Raises each form in list order, so the form last in mArrayForm ends on top.
        /// </summary>
        public static void ShowAllForm()
        {
            for (int i = 0; i < mArrayForm.Count; i++)
            {
                Form childform = (Form)mArrayForm[i];
                childform.BringToFront();
            }
        }

        /// <summary>
        /// Hidden forms stay in the shared list: CheckIn skips them, Generic lookups may reuse
        /// them, and DisplayForm's Show brings them back.
        /// </summary>
        public static void HideAllForm()
        {
            for (int i = 0; i < mArrayForm.Count; i++)
            {
                Form childform = (Form)mArrayForm[i];
                childform.Hide();
            }
        }
        /// <summary>
        /// Copies the list first because each Close runs frmXXX_FormClosed, which removes that form
        /// from mArrayForm. With three forms, closing index 0 while indexing mArrayForm would shift
        /// the rest down, so index 1 would reach the original third form and skip the second.
        /// </summary>
        public static void CloseAllForm()
        {
            List<Form> formsToClose = new List<Form>();
        
            for (int i = 0; i < mArrayForm.Count; i++)
            {
                    formsToClose.Add(mArrayForm[i] as Form);
            }
        
            foreach (Form childform in formsToClose)
            {
                    childform.Close();
            }
        }

        /// <summary>
        /// True gives every tracked form a sizable border with a caption; false removes both.
        /// </summary>
        public static void ChangeFormHeader(Boolean headerVisible)
        {
            for (int i = 0; i < mArrayForm.Count; i++)
            {
                Form childform = (Form)mArrayForm[i];
                if (headerVisible)
                    childform.FormBorderStyle = FormBorderStyle.Sizable;
                else 
                    childform.FormBorderStyle = FormBorderStyle.None;
            }
        }

        /// <summary>
        /// Returns the copy at position index among forms whose full type name equals formname,
        /// counting from zero in list order, or null when there are fewer copies. With the list
        /// [Form600 a, Form009 b, Form600 c], index 1 for Form600 skips a and returns c, and index
        /// 2 returns null. Names are compared exactly, case included.
        /// </summary>
        static Form get_form(string formname , int index)
		{
			for (int i = 0; i < mArrayForm.Count; i++)
			{
                if (((Form)mArrayForm[i]).GetType().ToString() == formname)
				{
					if (index == 0)
					{
						return (Form)mArrayForm[i];
					}
					index--;
				}
			}
			return null;
		}

        /// <summary>
        /// Builds a form by name through reflection and adds it to the shared list before
        /// returning, so it is tracked even before it is shown. Type.GetType with a name that has
        /// no assembly part looks only in the calling assembly and the core library, and returns
        /// null when nothing matches. The type must have a public parameterless constructor and
        /// derive from Form.
        /// </summary>
        private static Form create_form(string formname)
        {
            Type type = Type.GetType(formname);
            if (type == null)
                return null;
            Form childform = (Form)type.GetConstructor(new Type[0]).Invoke(new Object[0]);
            mArrayForm.Add(childform);
            return childform;
        }

        /// <summary>
        /// Runs when a tracked form closes. It reads this manager's stored layout and removes the
        /// entry keyed by the form's full type name, then takes the form out of the shared list so
        /// get_form and CheckIn no longer see it.
        /// </summary>
        void frmXXX_FormClosed(object sender, FormClosedEventArgs e)
		{
			string formname = sender.GetType().ToString();
			LayoutControl c = new LayoutControl((string)_RepManager.CheckoutLayout(_Name).Data, _Name);
			c.RemoveData(sender.GetType().ToString());
			mArrayForm.Remove(sender);
			// Mono raises no Activated on the child that comes to the front when another closes.
			if (Program.LastActiveForm == sender && _MDIParent.ActiveMdiChild != null) Program.LastActiveForm = _MDIParent.ActiveMdiChild;
		}
	}
}
