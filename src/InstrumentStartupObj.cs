/*
 * Holds the data carriers of a trading client and the XML helper that talks to its request
 * endpoints. InstrumentStartupObj, InstrumentAccountObj and LivePositions are mutable text-only
 * property bags. ExtractedData is a read-only snapshot with one constructor per source object:
 * prices, order book status, position, account state or order. Each constructor fills only its own
 * group of fields, and the other groups keep their initial values. XMLObjects builds request
 * bodies as strings to be sent with POST to one of two parallel sets of endpoint constants. It
 * then parses each reply with CheckXMLReturnStatus, which can also store a long-poll key on the
 * instance, where callers read it through LongPollKey.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Security;
using System.Xml;

namespace CysaVio
{
    #region InstrumentStartupObj
       //Contains initialisation parameters
       public class InstrumentStartupObj
       {
           /// <summary>
           /// Allocated together with the object, so rssFeeds never hands back null. Callers fill
           /// this same list in place through the getter.
           /// </summary>
           private List<string> m_arRssFeeds = new List<string>();
           
           /// <summary>
           /// Every setting is held as raw text and defaults to null until assigned. Nothing here
           /// parses or checks values such as RssCycleRate or Transparency, so any conversion and
           /// its failure handling belong to the caller.
           /// </summary>
           private string m_strDefInst;
           private string m_strSaveData;
           private string m_strExternalXMLFile;
           private string m_strExternalCSVFile;
           private string m_strDispPriceLevel;
           private string m_strTransparency;
           private string m_strRssCycleRate;
           private string m_strRssEnabled;
           
           public string DefaultInstrument
           {
               get { return m_strDefInst; }
               set { m_strDefInst = value; }
           }
           public string SaveData
           {
               get { return m_strSaveData; }
               set { m_strSaveData = value; }
           }
           public string ExternalXMLFile
           {
               get { return m_strExternalXMLFile; }
               set { m_strExternalXMLFile = value; }
           }
           public string ExternalCSVFile
           {
               get { return m_strExternalCSVFile; }
               set { m_strExternalCSVFile = value; }
           }
           public string Pricelevel
           {
               get { return m_strDispPriceLevel; }
               set { m_strDispPriceLevel=value; }
           }
           /// <summary>
           /// Returns the stored list itself rather than a copy, so a change made through it is
           /// seen by every holder of this startup object.
           /// </summary>
           public List<string> rssFeeds 
           { 
               get { return m_arRssFeeds; } 
               set {  } 
           }
           public string Transparency
           {
               get { return m_strTransparency; }
               set { m_strTransparency = value; }
           }
           public string RssCycleRate
           {
               get { return m_strRssCycleRate; }
               set { m_strRssCycleRate = value; }
           }
           public string RssEnabled
           {
               get { return m_strRssEnabled; }
               set { m_strRssEnabled = value; }
           }
       }
     #endregion
     #region Exceptions
       /// <summary>
       /// The five exception types below only forward an optional message to Exception and carry no
       /// extra data. Callers tell the failed request apart by catching the specific type.
       /// </summary>
       public class XMLSubscribeException : Exception
        {
            public XMLSubscribeException()
            { }

            public XMLSubscribeException(string p_strException)
                : base(p_strException)
            { }
        }
       public class XMLPlaceOrderException : Exception
       {
           public XMLPlaceOrderException()
           { }
           public XMLPlaceOrderException(string p_strException)
               : base(p_strException)
           { }
       }
       public class XMLUnSubscribeException : Exception
       {
           public XMLUnSubscribeException()
           { }
           public XMLUnSubscribeException(string p_strException)
               : base(p_strException)
           { }
       }
       /// <summary>
       /// Although its name lacks the usual suffix, this is an exception type like its neighbours
       /// and is thrown and caught the same way.
       /// </summary>
       public class XMLLogout : Exception
       {
           public XMLLogout()
           { }
           public XMLLogout(string p_strException)
               : base(p_strException)
           { }
       }
       public class XMLLongPollKeyException : Exception
       {
           public XMLLongPollKeyException()
           { }
           public XMLLongPollKeyException(string p_strException)
               : base(p_strException)
           { }
       }
     #endregion
     #region InstrumentAccountObj
       //Stores Account information of account state
       public class InstrumentAccountObj
       {
           /// <summary>
           /// Every account value starts as the text "0", wallet currency included, so a fresh
           /// object reads as zeroes before the first update. All values stay strings, and no
           /// arithmetic happens in this class.
           /// </summary>
           private string m_strAccountId = "0";
           private string m_strBalance = "0";
           private string m_strAvailableFunds = "0";
           private string m_strAvailableToWithdraw = "0";
           private string m_strNoWallets = "0";
           private string m_strWalCurrency = "0";
           private string m_strWalBalance = "0";
           private string m_strUnrealizedProfitandLoss = "0";
           private string m_strMargin = "0";

           public string AccountId
           {
               get { return m_strAccountId; }
               set { m_strAccountId=value; }
           }
           public string Balance
           {
               get { return m_strBalance; }
               set { m_strBalance=value; }
           }
           public string FundsAvailable
           {
               get { return m_strAvailableFunds; }
               set { m_strAvailableFunds=value; }
           }
           public string AvailableToWithdraw
           {
               get { return m_strAvailableToWithdraw; }
               set { m_strAvailableToWithdraw=value; }
           }
           public string NoOfWallets
           {
               get { return m_strNoWallets; }
               set { m_strNoWallets = value; }
           }
           public string WalletCurrency
           {
               get { return m_strWalCurrency; }
               set { m_strWalCurrency = value; }
           }
           public string WalletBalance
           {
               get { return m_strWalBalance; }
               set { m_strWalBalance = value; }
           }
           public string PAndL
           {
               get { return m_strUnrealizedProfitandLoss; }
               set { m_strUnrealizedProfitandLoss=value; }
           }
           public string Margin
           {
               get { return m_strMargin; }
               set { m_strMargin=value; }
           }
        }
     #endregion

     #region LivePositions
       //Stores information of Transaction log
       public class LivePositions
       {
           /// <summary>
           /// Trade-log fields start as empty strings rather than null, so readers can concatenate
           /// or compare them without a null check before they are filled.
           /// </summary>
           string m_strInstrumentID = "";
           string m_strTradeNo = "";
           string m_strSystemTradeTime = "";
           string m_strTradeQty = "";
           string m_strTradePrice = "";
           
           public string InstrumentID
           {
               get { return m_strInstrumentID; }
               set { m_strInstrumentID = value; }
           }
           public string TradeNo
           {
               get { return m_strTradeNo; }
               set { m_strTradeNo = value; }
           }
           public string SystemTradeTime
           {
               get { return m_strSystemTradeTime; }
               set { m_strSystemTradeTime = value; }
           }
           public string TradeQty
           {
               get { return m_strTradeQty; }
               set { m_strTradeQty = value; }
           }
           public string TradePrice
           {
               get { return m_strTradePrice; }
               set { m_strTradePrice = value; }
           }
        }
     #endregion
     #region ExtractedData
       //Stores Extracted data from objects into single stream each;
        public class ExtractedData
        {
            /// <summary>
            /// All fields of ExtractedData are readonly, so they can be set only by initializers
            /// and constructors, and a snapshot is fixed once built. Field initializers run before
            /// the constructor body, so each constructor overwrites only the defaults of the group
            /// it copies.
            /// </summary>
            private readonly string m_strBidPrice1 = "0";
            private readonly string m_strBidPrice2 = "0";
            private readonly string m_strBidPrice3 = "0";
            private readonly string m_strBidPrice4 = "0";
            private readonly string m_strBidPrice5 = "0";
            private readonly string m_strBidQty1 = "0";
            private readonly string m_strBidQty2 = "0";
            private readonly string m_strBidQty3 = "0";
            private readonly string m_strBidQty4 = "0";
            private readonly string m_strBidQty5 = "0";
            private readonly string m_strOfferPrice1 = "0";
            private readonly string m_strOfferPrice2 = "0";
            private readonly string m_strOfferPrice3 = "0";
            private readonly string m_strOfferPrice4 = "0";
            private readonly string m_strOfferPrice5 = "0";
            private readonly string m_strOfferQty1 = "0";
            private readonly string m_strOfferQty2 = "0";
            private readonly string m_strOfferQty3 = "0";
            private readonly string m_strOfferQty4 = "0";
            private readonly string m_strOfferQty5 = "0";
            private readonly string m_strBidOffer;
            private readonly string m_strPosition;
            /// <summary>
            /// RecordCount is the only numeric field here; as an int it defaults to 0 when no
            /// constructor sets it.
            /// </summary>
            private readonly int m_nRecordCount;
            private readonly string m_dblBestMidprice;
            private readonly string m_strInstrumentId;
            private readonly string m_nSeqNo;
            private readonly string m_dblLastClose;
            private readonly string m_strLastCloseTime="0000000000";
            private readonly string m_dblHighPrice;
            private readonly string m_dblLowPrice;
            private readonly string m_dblValBidPrice;
            private readonly string m_dblValOfferPrice;
            private readonly string m_dblLastTradePrice;
            private readonly bool m_bListen;
            private readonly bool m_bStart;
            private readonly bool m_bStop;
            private readonly string m_strLastEventTime="";
            
            public bool Start
            { get { return m_bStart; } }
            public bool Stop
            { get { return m_bStop; } }
            public bool Listen
            { get { return m_bListen; } }
            public string LastEventTime
            { get { return m_strLastEventTime; } }
            public string LastTradedPrice
            { get { return m_dblLastTradePrice; } }
            public string ValuationOfferPrice 
            { get { return m_dblValOfferPrice; } }
            public string ValuationBidPrice 
            { get { return m_dblValBidPrice; } }
            public string LowPrice 
            { get { return m_dblLowPrice; } }
            public string HighPrice 
            { get { return m_dblHighPrice; } }
            public string LastCloseTime 
            { get { return m_strLastCloseTime; } }
            public string LastClose 
            { get { return m_dblLastClose; } }
            public string InstrumentID
            { get { return m_strInstrumentId; } }
            public int RecordCount
            { get { return m_nRecordCount; } }
            public string Mid1 
            { get { return m_dblBestMidprice; } }
            public string BidPrice1 
            { get { return m_strBidPrice1; } }
            public string BidPrice2 
            { get { return m_strBidPrice2; } }
            public string BidPrice3 
            { get { return m_strBidPrice3; } }
            public string BidPrice4 
            { get { return m_strBidPrice4; } }
            public string BidPrice5 
            { get { return m_strBidPrice5; } }
            public string BidQty1 
            { get { return m_strBidQty1; } }
            public string BidQty2 
            { get { return m_strBidQty2; } }
            public string BidQty3 
            { get { return m_strBidQty3; } }
            public string BidQty4 
            { get { return m_strBidQty4; } }
            public string BidQty5 
            { get { return m_strBidQty5; } }
            public string OfferPrice1 
            { get { return m_strOfferPrice1; } }
            public string OfferPrice2 
            { get { return m_strOfferPrice2; } }
            public string OfferPrice3 
            { get { return m_strOfferPrice3; } }
            public string OfferPrice4 
            { get { return m_strOfferPrice4; } }
            public string OfferPrice5 
            { get { return m_strOfferPrice5; } }
            public string OfferQty1 
            { get { return m_strOfferQty1; } }
            public string OfferQty2 
            { get { return m_strOfferQty2; } }
            public string OfferQty3 
            { get { return m_strOfferQty3; } }
            public string OfferQty4 
            { get { return m_strOfferQty4; } }
            public string OfferQty5 
            { get { return m_strOfferQty5; } }
            public string SequenceNo
            { get { return m_nSeqNo; } }
        /// <summary>
        /// Copies the instrument id and the twenty numbered bid/offer price and quantity slots from
        /// a price object. Fields outside this group keep their initial values: for example
        /// ActBalance reads "0", OrdOrderId reads "" and PosOpenQty reads null. Whatever the source
        /// returns replaces the "0" defaults, including null.
        /// </summary>
        public ExtractedData(InstrumentPricesObj p_ioPrices)
        {
            m_strInstrumentId = p_ioPrices.InstrumentID;
            m_strBidPrice1 = p_ioPrices.BidPrice1;
            m_strBidPrice2 = p_ioPrices.BidPrice2;
            m_strBidPrice3 = p_ioPrices.BidPrice3;
            m_strBidPrice4 = p_ioPrices.BidPrice4;
            m_strBidPrice5 = p_ioPrices.BidPrice5;
            m_strBidQty1 = p_ioPrices.BidQty1;
            m_strBidQty2 = p_ioPrices.BidQty2;
            m_strBidQty3 = p_ioPrices.BidQty3;
            m_strBidQty4 = p_ioPrices.BidQty4;
            m_strBidQty5 = p_ioPrices.BidQty5;
            m_strOfferPrice1 = p_ioPrices.OfferPrice1;
            m_strOfferPrice2 = p_ioPrices.OfferPrice2;
            m_strOfferPrice3 = p_ioPrices.OfferPrice3;
            m_strOfferPrice4 = p_ioPrices.OfferPrice4;
            m_strOfferPrice5 = p_ioPrices.OfferPrice5;
            m_strOfferQty1 = p_ioPrices.OfferQty1;
            m_strOfferQty2 = p_ioPrices.OfferQty2;
            m_strOfferQty3 = p_ioPrices.OfferQty3;
            m_strOfferQty4 = p_ioPrices.OfferQty4;
            m_strOfferQty5 = p_ioPrices.OfferQty5;
         }
            /// <summary>
            /// These two properties return null unless the snapshot was built from an order book
            /// status object, because their fields have no initializer.
            /// </summary>
            public string OrdBkInstrument
            { get { return m_strOBkInstrumentId; } }
            public string OrdBkStatus
            { get { return m_strOBKStatus; } }
            /// <summary>
            /// Declared after the properties that read them; C# resolves members regardless of
            /// their order in the class.
            /// </summary>
            private readonly string m_strOBkInstrumentId;
            private readonly string m_strOBKStatus;
        /// <summary>
        /// Copies only the instrument id and status of an order book. In a snapshot built this way,
        /// InstrumentID stays null, the price slots read "0", the account values "0", the order
        /// values "" and the position values null.
        /// </summary>
        public ExtractedData(InstrumentOrderBkStatus p_ioOrderBookStatus)
        {
            m_strOBkInstrumentId = p_ioOrderBookStatus.InstrumentID;
            m_strOBKStatus = p_ioOrderBookStatus.Status;
        }

            /// <summary>
            /// The property names carry the spelling Unfuilled while their fields use Unfilled;
            /// callers must use the property spelling.
            /// </summary>
            public string PosAccountId
            { get { return m_strPosAccountId; } }
            public string PosInstrumentId
            { get { return m_strPosInstrumentId; } }
            public string PosValuation
            { get { return m_strPosValuation; } }
            public string PosShortUnfuilledCost
            { get { return m_strPosShortUnfilledCost; } }
            public string PosLongUnfuilledCost
            { get { return m_strPosLongUnfilledCost; } }
            public string PosOpenQty
            { get { return m_strPosOpenQty; } }
            public string PosCumulativeCost
            { get { return m_strPosCumulativeCost; } }
            public string PosOpenCost
            { get { return m_strPosOpenCost; } }
            /// <summary>
            /// The position group has no initializers, so every Pos* property is null unless the
            /// position constructor was used.
            /// </summary>
            private readonly string m_strPosAccountId;
            private readonly string m_strPosInstrumentId;
            private readonly string m_strPosValuation;
            private readonly string m_strPosShortUnfilledCost;
            private readonly string m_strPosLongUnfilledCost;
            private readonly string m_strPosOpenQty;
            private readonly string m_strPosCumulativeCost;
            private readonly string m_strPosOpenCost;
        /// <summary>
        /// Maps the position object one field at a time. UnfilledShortCost feeds
        /// PosShortUnfuilledCost and UnfilledlongCost feeds PosLongUnfuilledCost, so swapping these
        /// two lines would quietly exchange short and long.
        /// </summary>
        public ExtractedData(InstrumentPositionObj p_ioPositionData)
        {
            m_strPosAccountId = p_ioPositionData.AccountId;
            m_strPosInstrumentId = p_ioPositionData.InstrumentId;
            m_strPosValuation = p_ioPositionData.Valuation;
            m_strPosShortUnfilledCost = p_ioPositionData.UnfilledShortCost;
            m_strPosLongUnfilledCost = p_ioPositionData.UnfilledlongCost;
            m_strPosOpenQty = p_ioPositionData.OpenQuantity;
            m_strPosCumulativeCost = p_ioPositionData.CumulativeCost;
            m_strPosOpenCost = p_ioPositionData.OpenCost;
        }
            /// <summary>
            /// Account-state view that mirrors InstrumentAccountObj under Act* names. For example,
            /// PAndL surfaces as ActPL and FundsAvailable as ActAvailableFunds.
            /// </summary>
            public string ActAccountID
            { get { return m_strACStateAccountId; } }
            public string ActBalance
            { get { return m_strACStateBalance; } }
            public string ActAvailableFunds
            { get { return m_strACStateAvailableFunds; } }
            public string ActAvailableToWithdraw
            { get { return m_strACStateAvailableToWithdraw; } }
            public string ActNoWallets
            { get { return m_strACStateNoWallets; } }
            public string ActWalCurrency
            { get { return m_strACStateWalCurrency; } }
            public string ActWalBalance
            { get { return m_strACStateWalBalance; } }
            public string ActPL
            { get { return m_strACStateUnrealizedProfitandLoss; } }
            public string ActMargin
            { get { return m_strACStateMargin; } }
            /// <summary>
            /// Initialized to "0" like InstrumentAccountObj, so a snapshot built from any other
            /// source still reports zero-valued account text rather than null.
            /// </summary>
            private readonly string m_strACStateAccountId = "0";
            private readonly string m_strACStateBalance = "0";
            private readonly string m_strACStateAvailableFunds = "0";
            private readonly string m_strACStateAvailableToWithdraw = "0";
            private readonly string m_strACStateNoWallets = "0";
            private readonly string m_strACStateWalCurrency = "0";
            private readonly string m_strACStateWalBalance = "0";
            private readonly string m_strACStateUnrealizedProfitandLoss = "0";
            private readonly string m_strACStateMargin = "0";
        /// <summary>
        /// Copies all nine account values. Because InstrumentAccountObj itself starts every value
        /// at "0", a snapshot of an untouched account also reads "0" throughout.
        /// </summary>
        public ExtractedData(InstrumentAccountObj p_ioAccountData)
        {
            m_strACStateAccountId = p_ioAccountData.AccountId;
            m_strACStateBalance = p_ioAccountData.Balance;
            m_strACStateAvailableFunds = p_ioAccountData.FundsAvailable;
            m_strACStateAvailableToWithdraw = p_ioAccountData.AvailableToWithdraw;
            m_strACStateNoWallets = p_ioAccountData.NoOfWallets;
            m_strACStateWalCurrency = p_ioAccountData.WalletCurrency;
            m_strACStateWalBalance = p_ioAccountData.WalletBalance;
            m_strACStateUnrealizedProfitandLoss = p_ioAccountData.PAndL;
            m_strACStateMargin = p_ioAccountData.Margin;
        }
            /// <summary>
            /// Order view with Ord* names. Its fields default to empty strings, so non-order
            /// snapshots return "" here rather than null.
            /// </summary>
            public string OrdInstructionId
            { get { return m_strOrdInstructionId; } }
            public string OrdOrderId
            { get { return m_strOrdOrderId; } }
            public string OrdAccountId
            { get { return m_strOrdAccountId; } }
            public string OrdInstrumentId
            { get { return m_strOrdInstrumentId; } }
            public string OrdOrderQuantity
            { get { return m_strOrdOrderQuantity; } }
            public string OrdExecutionQuantity
            { get { return m_strOrdExecutionQuantity; } }
            public string OrdMatchedQuantity
            { get { return m_strOrdMatchedQuantity; } }
            public string OrdCancelledQuantity
            { get { return m_strOrdCancelledQuantity; } }
            public string OrdTimestamp
            { get { return m_strOrdTimestamp; } }
            public string OrdOrderType
            { get { return m_strOrdOrderType; } }
            public string OrdOpenQuantity
            { get { return m_strOrdOpenQuantity; } }
            public string OrdOpenCost
            { get { return m_strOrdOpenCost; } }
            public string OrdCumulativeCost
            { get { return m_strOrdCumulativeCost; } }
            public string OrdCommission
            { get { return m_strOrdCommission; } }
            public string OrdStopRefPrice
            { get { return m_strOrdStopRefPrice; } }
            public string OrdStopLossOffset
            { get { return m_strOrdStopLossOffset; } }
            public string OrdStopProfitOffset
            { get { return m_strOrdStopProfitOffset; } }
            public string OrdExecutionID
            { get { return m_strOrdExecutionID; } }
            public string OrdExecutionPrice
            { get { return m_strOrdExecutionPrice; } }
            private readonly string m_strOrdInstructionId = "";
            private readonly string m_strOrdOrderId = "";
            private readonly string m_strOrdAccountId = "";
            private readonly string m_strOrdInstrumentId = "";
            private readonly string m_strOrdOrderQuantity = "";
            private readonly string m_strOrdExecutionQuantity = "";
            private readonly string m_strOrdMatchedQuantity = "";
            private readonly string m_strOrdCancelledQuantity = "";
            private readonly string m_strOrdTimestamp = "";
            private readonly string m_strOrdOrderType = "";
            private readonly string m_strOrdOpenQuantity = "";
            private readonly string m_strOrdOpenCost = "";
            private readonly string m_strOrdCumulativeCost = "";
            private readonly string m_strOrdCommission = "";
            private readonly string m_strOrdStopRefPrice = "";
            private readonly string m_strOrdStopLossOffset = "";
            private readonly string m_strOrdStopProfitOffset = "";
            private readonly string m_strOrdExecutionID = "";
            private readonly string m_strOrdExecutionPrice = "";
        /// <summary>
        /// Maps the order object field by field, with renames: Quantity becomes OrdOrderQuantity,
        /// ExecutionQty becomes OrdExecutionQuantity, CancelledQty becomes OrdCancelledQuantity and
        /// StopReferencePrice becomes OrdStopRefPrice. A new order field needs a backing field, a
        /// property and a line here.
        /// </summary>
        public ExtractedData(InstrumentOrderObj p_ioOrdersData)
        {
            m_strOrdInstructionId = p_ioOrdersData.InstructionID;
            m_strOrdOrderId = p_ioOrdersData.OrderID;
            m_strOrdAccountId = p_ioOrdersData.AccountId;
            m_strOrdInstrumentId = p_ioOrdersData.InstrumentId;
            m_strOrdOrderQuantity = p_ioOrdersData.Quantity;
            m_strOrdExecutionQuantity = p_ioOrdersData.ExecutionQty;
            m_strOrdMatchedQuantity = p_ioOrdersData.MatchedQuantity;
            m_strOrdCancelledQuantity = p_ioOrdersData.CancelledQty;
            m_strOrdTimestamp = p_ioOrdersData.Timestamp;
            m_strOrdOrderType = p_ioOrdersData.OrderType;
            m_strOrdOpenQuantity = p_ioOrdersData.OpenQty;
            m_strOrdOpenCost = p_ioOrdersData.OpenCost;
            m_strOrdCumulativeCost = p_ioOrdersData.CumulativeCost;
            m_strOrdCommission = p_ioOrdersData.Commission;
            m_strOrdStopRefPrice = p_ioOrdersData.StopReferencePrice;
            m_strOrdStopLossOffset = p_ioOrdersData.StopLossOffset;
            m_strOrdStopProfitOffset = p_ioOrdersData.StopProfitOffset;
            m_strOrdExecutionID = p_ioOrdersData.ExecutionID;
            m_strOrdExecutionPrice = p_ioOrdersData.ExecutionPrice;
        }
        
    }
     #endregion
     #region XMLObject
        /// <summary>
        /// Builds the XML bodies for the login, logout, subscription, order, heartbeat and
        /// long-poll key requests, and reads reply status. The only state on an instance is the
        /// long-poll key that CheckXMLReturnStatus stores.
        /// </summary>
        public class XMLObjects
        {
            /// <summary>
            /// Read once from the application settings when the type is first initialized.
            /// AppSettings returns null for a missing key, so a missing LiveAddress or DemoAddress
            /// entry leaves these null for the life of the process.
            /// </summary>
            public static readonly string COMMON_HTTPS = ConfigurationManager.AppSettings["LiveAddress"];
            public static readonly string COMMON_HTTPS_DEMO = ConfigurationManager.AppSettings["DemoAddress"];

            /// <summary>
            /// These are const, so their text is copied into any assembly that uses them at compile
            /// time. Changing an endpoint here requires rebuilding the callers as well.
            /// </summary>
            public const string LOGIN_URI = @"https://api.lmaxtrader.com/public/security/login";
            public const string LOGOUT_URI = @"https://api.lmaxtrader.com/public/security/logout";
            public const string SUBSCRIBE_URI = @"https://api.lmaxtrader.com/secure/subscribe";
            public const string UNSUBSCRIBE_URI = @"https://api.lmaxtrader.com/secure/unsubscribe";
            public const string GETLONGPOLLKEY_URI = @"https://api.lmaxtrader.com/secure/longPollKey";
            public const string POST_LONGPOLL_URI = @"https://api.lmaxtrader.com/push/longPoll";
            public const string POST_STREAM_URI = @"https://api.lmaxtrader.com/push/stream";
            public const string HEARTBEAT_URI = @"https://api.lmaxtrader.com/secure/read/heartbeat";
            public const string PLACE_ORDER_URI = @"https://api.lmaxtrader.com/secure/trade/placeOrder";
            public const string CANCEL_ORDER_URI = @"https://api.lmaxtrader.com/secure/trade/cancel";
            public const string STOP_ORDER_URI = @"https://api.lmaxtrader.com/secure/trade/placeStop";


            /// <summary>
            /// The DEMO constants mirror the set above path for path. Keep the two sets in step
            /// when one of them changes.
            /// </summary>
            public const string LOGIN_DEMO_URI = @"https://testapi.lmaxtrader.com/public/security/login";
            public const string LOGOUT_DEMO_URI = @"https://testapi.lmaxtrader.com/public/security/logout";
            public const string SUBSCRIBE_DEMO_URI = @"https://testapi.lmaxtrader.com/secure/subscribe";
            public const string UNSUBSCRIBE_DEMO_URI = @"https://testapi.lmaxtrader.com/secure/unsubscribe";
            public const string GETLONGPOLLKEY_DEMO_URI = @"https://testapi.lmaxtrader.com/secure/longPollKey";
            public const string POST_LONGPOLL_DEMO_URI = @"https://testapi.lmaxtrader.com/push/longPoll";
            public const string POST_STREAM_DEMO_URI = @"https://testapi.lmaxtrader.com/push/stream";
            public const string HEARTBEAT_DEMO_URI = @"https://testapi.lmaxtrader.com/secure/read/heartbeat";
            public const string PLACE_ORDER_DEMO_URI = @"https://testapi.lmaxtrader.com/secure/trade/placeOrder";
            public const string CANCEL_ORDER_DEMO_URI = @"https://testapi.lmaxtrader.com/secure/trade/cancel";
            public const string STOP_ORDER_DEMO_URI = @"https://testapi.lmaxtrader.com/secure/trade/placeStop";
            /// <summary>
            /// HTTP verb meant for sending every body built by this class.
            /// </summary>
            public const string WEB_METHOD = "POST";
            /// <summary>
            /// The public field and the LongPollKey property expose the same storage.
            /// CheckXMLReturnStatus writes it, and it starts as an empty string until a reply
            /// supplies a key.
            /// </summary>
            public string m_strLongPollKey = "";
            public XMLObjects()
            {
            }
            public string LongPollKey
            {
                get { return m_strLongPollKey; }
                set { m_strLongPollKey = value; }
            }
            
#region XMLrequests
            /// <summary>
            /// Builds a login body with the elements in the order username, productType, password.
            /// SecurityElement.Escape replaces the XML special characters in the credentials, so a
            /// username of a&amp;b is sent as a&amp;amp;b and the markup stays well formed. The
            /// market text is inserted as given.
            /// </summary>
            public string LoginXML(string p_strUsername, string p_strPassword, string p_strMarket)
            {
                string strTmp = "";

                strTmp += @"<req>";
                strTmp += @"<body>";
                strTmp = strTmp + @"<username>" + SecurityElement.Escape(p_strUsername) + @"</username>";
                strTmp = strTmp + @"<productType>" + p_strMarket + @"</productType>";
                strTmp = strTmp + @"<password>" + SecurityElement.Escape(p_strPassword) + @"</password>";
                strTmp += @"</body>";
                strTmp += @"</req>";

                return strTmp;
            }

            /// <summary>
            /// Returns a bare request wrapper with an empty body.
            /// </summary>
            public string LogoutXML()
            {
                string strTmp = "";

                strTmp += @"<req>";
                strTmp += @"<body>";
                strTmp += @"</body>";
                strTmp += @"</req>";
                return strTmp;
            }

            /// <summary>
            /// Produces exactly the same text as LogoutXML; either one can build the logout body.
            /// </summary>
            public string BuildLogOutXML()
            {
                string strTmp = "";

                strTmp += @"<req>";
                strTmp += @"<body>";
                strTmp += @"</body>";
                strTmp += @"</req>";
                return strTmp;
            }

            /// <summary>
            /// Chooses a body layout from the numeric TypeOfOrder, and the separate if blocks never
            /// overlap because each tests a distinct value or condition. A value other than 1, 2 or
            /// 3 matches no block and returns an empty string, which callers can treat as no
            /// request.
            /// </summary>
            public string BuildOrderXML(InstrumentTradeObj p_ioInstructions)
            {
                string strTmp = "";
                // Type 1 is an order with instrument, quantity, optional stop offsets, goodUntil
                // and allowUnmatched, in that element order.
                if (p_ioInstructions.TypeOfOrder == 1)
                {
                    strTmp += @"<req>";
                    strTmp += @"<body>";
                    strTmp += @"<order>";
                    strTmp = strTmp + @"<instrumentId>" + p_ioInstructions.Instrument + @"</instrumentId>";
                    strTmp = strTmp + @"<quantity>" + p_ioInstructions.OrderQty + @"</quantity>";
                    // An offset that is null or empty is left out entirely instead of being sent
                    // as an empty element. For example, StopLossOffset "" with StopProfitOffset
                    // "5" yields only a stopProfitOffset element.
                    if (!String.IsNullOrEmpty(p_ioInstructions.StopLossOffset))
                    {
                        strTmp = strTmp + @"<stopLossOffset>" + p_ioInstructions.StopLossOffset + @"</stopLossOffset>";
                    }
                    if (!String.IsNullOrEmpty(p_ioInstructions.StopProfitOffset))
                    {
                         strTmp = strTmp + @"<stopProfitOffset>" + p_ioInstructions.StopProfitOffset + @"</stopProfitOffset>";
                    }
                    // goodUntil and allowUnmatched are always written. Matched supplies the
                    // allowUnmatched text, and a null value gives an empty element because string
                    // concatenation turns null into "".
                    strTmp = strTmp + @"<goodUntil>" + p_ioInstructions.GoodUntil + @"</goodUntil>";
                    strTmp = strTmp + @"<allowUnmatched>" + p_ioInstructions.Matched + @"</allowUnmatched>";
                    strTmp += @"</order>";
                    strTmp += @"</body>";
                    strTmp += @"</req>";
                }
                // Type 2 nests the trigger price inside a stopCondition element and carries no
                // stop offsets. The order of elements is instrument, stopCondition, quantity,
                // goodUntil, allowUnmatched.
                if (p_ioInstructions.TypeOfOrder == 2)
                {
                    strTmp += @"<req>";
                    strTmp += @"<body>";
                    strTmp += @"<order>";
                    strTmp = strTmp + @" <instrumentId>" + p_ioInstructions.Instrument + @"</instrumentId>";
                    strTmp += @"<stopCondition>";
                    strTmp = strTmp + @"<price>" + p_ioInstructions.StopConditionPrice + @"</price>";
                    strTmp += @"</stopCondition>";
                    strTmp = strTmp + @"<quantity>" + p_ioInstructions.OrderQty + @"</quantity>";
                    strTmp = strTmp + @"<goodUntil>" + p_ioInstructions.GoodUntil + @" </goodUntil >";
                    strTmp = strTmp + @"<allowUnmatched>" + p_ioInstructions.Matched + @"</allowUnmatched>";
                    strTmp += @"</order>";
                    strTmp += @"</body>";
                    strTmp += @"</req>";
                }
                // Type 3 with an instrument produces a body holding the instrument id and an
                // originalInstructionId element, without an order wrapper. OriginalInstrumentId
                // supplies that element's value.
                if (p_ioInstructions.TypeOfOrder == 3 && !String.IsNullOrEmpty(p_ioInstructions.Instrument))
                {
                    strTmp += @"<req>";
                    strTmp += @"<body>";
                    strTmp = strTmp + @"<instrumentId>" + p_ioInstructions.Instrument + @"</instrumentId>";
                    strTmp = strTmp + @"<originalInstructionId>" + p_ioInstructions.OriginalInstrumentId + @"</originalInstructionId>";
                    strTmp += @"</body>";
                    strTmp += @"</req>";
                }
                // Type 3 with a null or empty Instrument falls to this block, so one of the two
                // type-3 bodies is always produced. This one is an empty request.
                if (p_ioInstructions.TypeOfOrder == 3 && String.IsNullOrEmpty(p_ioInstructions.Instrument))
                {
                    strTmp += @"<req>";
                    strTmp += @"<body></body>";
                    strTmp += @"</req>";
                }
                return strTmp;
            }

            /// <summary>
            /// The list is read positionally: index 0 selects the subscription kind and index 1
            /// carries its value. An empty list throws at index 0, and a single-element list whose
            /// first item is "1" or "2" throws at index 1.
            /// </summary>
            public string BuildSubscribeXML(List<string> p_arSubscription)
            {
                string strTmp = "";
                // Selector "1" wraps the value in an ob2 element. For example, ["1", "4001"]
                // yields <req><body><subscription><ob2>4001</ob2></subscription></body></req>.
                if (p_arSubscription[0] == "1")
                {
                    strTmp += @"<req>";
                    strTmp += @"<body>";
                    strTmp += @"<subscription>";
                    strTmp = strTmp + @"<ob2>" + p_arSubscription[1] + "</ob2>";
                    strTmp += @"</subscription>";
                    strTmp += @"</body>";
                    strTmp += @"</req>";
                }
                // Selector "2" wraps the value in a type element instead. Any other selector
                // matches neither block, and the method returns an empty string.
                if (p_arSubscription[0] == "2")
                {
                    strTmp += @"<req>";
                    strTmp += @"<body>";
                    strTmp += @"<subscription>";
                    strTmp = strTmp + @"<type>" + p_arSubscription[1] + "</type>";
                    strTmp += @"</subscription>";
                    strTmp += @"</body>";
                    strTmp += @"</req>";
                }
                return strTmp;
            }

            /// <summary>
            /// Heartbeat body with a fixed token element; the token text does not change between
            /// calls.
            /// </summary>
            public string BuildHeartBeatXML()
            {
                string strTmp = "";

                strTmp += @"<req>";
                strTmp += @"<body>";
                strTmp += @"<token>ABC123</token>";
                strTmp += @"</body>";
                strTmp += @"</req>";
                return strTmp;
            }

            /// <summary>
            /// Same empty request wrapper as the logout bodies. The key itself arrives in the reply
            /// and is captured by CheckXMLReturnStatus.
            /// </summary>
            public string BuildLongPollKeyXML()
            {
                string strTmp = "";

                strTmp += @"<req>";
                strTmp += @"<body>";
                strTmp += @"</body>";
                strTmp += @"</req>";
                return strTmp;
            }
            /// <summary>
            /// The push stream request has no body, so this returns an empty string.
            /// </summary>
            public string BuildPushStreamXML()
            {
                return "";
            }
#endregion
            /// <summary>
            /// Scans a reply stream and reports success when the last status element read equals
            /// OK, ignoring case. On success o_strResult is "OK"; otherwise it holds the uppercased
            /// status, or "" when no status element appeared. A non-empty p_strAdditionalParams
            /// also makes the scan store any longPollKey text on the instance. The caller keeps
            /// ownership of the stream, which is read to its end.
            /// </summary>
            public bool CheckXMLReturnStatus(StreamReader p_srResponseStream, out string o_strResult, string p_strAdditionalParams)
            {
                string strStatus = "";
                bool bOk = false;
                // XmlTextReader pulls nodes from the stream one at a time and throws XmlException
                // on malformed XML, which propagates out of this method.
                XmlTextReader xmlReader = new XmlTextReader(p_srResponseStream);
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType.Equals(XmlNodeType.Element))
                        {
                            // Both branches apply the same status logic. Only the branch taken
                            // when p_strAdditionalParams is non-empty also looks for longPollKey;
                            // its content is otherwise unused, and only whether it is empty
                            // matters.
                            if (String.IsNullOrEmpty(p_strAdditionalParams))
                            {
                                if (xmlReader.Name == "status")
                                {
                                    // ReadString returns the element's text, and ToUpper makes the
                                    // check case-insensitive. For example, <status>ok</status>
                                    // becomes "OK" and sets bOk to true, while
                                    // <status>Failed</status> becomes "FAILED" and sets it to
                                    // false.
                                    strStatus = xmlReader.ReadString().ToUpper();
                                    if (strStatus != "OK")
                                    { 
                                        // Each status element overwrites both strStatus and bOk,
                                        // so when a reply holds several of them the last one
                                        // decides the result.
                                        bOk = false;
                                    }
                                    else
                                    { 
                                        bOk = true;
                                    }
                                }
                            }
                            else
                            {
                                if (xmlReader.Name == "status")
                                {
                                    strStatus = xmlReader.ReadString().ToUpper();
                                    if (strStatus !="OK")
                                    { 
                                        bOk = false;
                                    }
                                    else
                                    { 
                                        bOk = true;
                                    }
                                }
                                // Checked on the element the loop is currently on. After a status
                                // has been read the reader has moved past it, so a longPollKey
                                // element is matched on its own later iteration.
                                if (xmlReader.NodeType.Equals(XmlNodeType.Element) && xmlReader.Name =="longPollKey")
                                {
                                    // Overwrites any earlier key. A reply without a longPollKey
                                    // element leaves the previous key in place.
                                    m_strLongPollKey = xmlReader.ReadString();
                                }
                        }
                    }
                }
                // Turns the flag into the out value and return value. An empty reply or one
                // without status returns false with an empty result string.
                if (bOk)
                {
                    o_strResult = "OK";
                    return true;
                }
                else
                {
                    o_strResult = strStatus;
                    return false;
                }
            }
        }
     #endregion
}
