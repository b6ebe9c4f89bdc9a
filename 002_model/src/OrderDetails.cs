/*
 * Carries one order's full state as plain fields: receiver and buyer contact data, price
 * components, payment and shipping choices, status flags and several extra markers. Every property
 * copies straight to or from its private field, so no total is recomputed when a part changes.
 * TotalPrice, ProductPrice, ShipPrice, CustomItemPrice, Dxdjq and Realprice are all independent
 * stored numbers. Status is spread over bools (IsCancelled, IsConfirmed, IsFinished) and ints
 * (PayStatus, ShippingStatus), and the class enforces no combination, so a cancelled order can
 * still read as confirmed if set that way.
 */
using System;

namespace model
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so every value, including ids and
    /// timestamps, comes from assignments after new.
    /// </summary>
    public class OrderDetails
    {
        private int orderID;
        private string receiverName;
        private string receiverPhone;
        private string receiverEmail;
        private string receiverAddress;
        private string receiverPostalcode;
        private string remark;
        /// <summary>
        /// Not a computed sum. With ProductPrice 100 and ShipPrice 10, this still reads whatever
        /// was last assigned, perhaps 0, until a caller sets it to 110.
        /// </summary>
        private decimal totalPrice;
        private decimal productPrice;
        private decimal customItemPrice;
        /// <summary>
        /// A string, while the other money values here are decimal, so it must be parsed before
        /// arithmetic; the class accepts any text.
        /// </summary>
        private string discount;
        /// <summary>
        /// An int matching the type of MemberDetails.MemberID; the class does not check that such a
        /// member exists.
        /// </summary>
        private int memberID;
        private decimal shipPrice;
        /// <summary>
        /// Same name and decimal type as MemberDetails.AdvancePayment, but the two are separate
        /// values, and changing one does not touch the other.
        /// </summary>
        private decimal advancePayment;
        /// <summary>
        /// Payment and shipping choices are held as int ids, the same type as
        /// PaymentDetails.PaymentID; the class does not check them against any record.
        /// </summary>
        private int paymentType;
        private int shippingType;
        /// <summary>
        /// An int like MemberDetails.Score, stored independently of it.
        /// </summary>
        private int score;
        private decimal weight;
        /// <summary>
        /// A stored total, not counted from rows such as OrderProductItemDetails, so the caller
        /// must keep it in step.
        /// </summary>
        private int quantity;
        /// <summary>
        /// NeedInvoice and InvoiceHead are independent: a head may be stored while NeedInvoice is
        /// false, and nothing clears it.
        /// </summary>
        private bool needInvoice;
        private string invoiceHead;
        private bool isCancelled;
        /// <summary>
        /// Not stamped at construction; reads DateTime.MinValue until set.
        /// </summary>
        private DateTime orderTime;
        private bool isConfirmed;
        private int payStatus;
        private int shippingStatus;
        private bool isFinished;
        /// <summary>
        /// A single string that the class neither appends to nor splits, so each assignment
        /// replaces the whole value.
        /// </summary>
        private string manageHistory;
        /// <summary>
        /// An int, unlike the string name fields; the class records no time of change alongside it.
        /// </summary>
        private int lastModify;
        /// <summary>
        /// Text, held apart from the numeric OrderID. Neither is generated here, so on a new object
        /// they read null and 0 until assigned.
        /// </summary>
        private string orderNo;
        /// <summary>
        /// A string, not a DateTime like OrderTime, so its format is whatever the assigning code
        /// writes, and it cannot be compared as a time without parsing.
        /// </summary>
        private string shipTime;
        /// <summary>
        /// Separate from InvoiceHead; the two strings are not linked.
        /// </summary>
        private string fpinfo;
        /// <summary>
        /// Buyer fields sit apart from receiver fields, and nothing fills one set from the other.
        /// </summary>
        private string buyerName;
        private string buyerPhone;
        private string buyerEmail;
        private string buyerAddress;
        private string buyerPostalcode;
        /// <summary>
        /// Dxdjq and Realprice are stored, not derived. With TotalPrice 110 and Dxdjq 10, the class
        /// does not put 100 in Realprice; the caller must assign it.
        /// </summary>
        private decimal dxdjq;
        private decimal realprice;
        /// <summary>
        /// Like istg, isrz and ists below, an int with no enforced range, so any integer is stored.
        /// </summary>
        private int isyd;
        private int sjid;
        private int istg;
        private int cylx;
        /// <summary>
        /// The four fields from here use mixed types: Dzdate is a DateTime, Dzjtdate an int, and
        /// Dzno and Dzjttime strings, so a name ending in date or time does not imply a date type.
        /// </summary>
        private DateTime dzdate;
        private string dzno;
        private int dzjtdate;
        private string dzjttime;
        private int isrz;
        /// <summary>
        /// Stored as given; the class does not compare it with any other value.
        /// </summary>
        private string mobyzm;
        private int ists;


        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderID
        {
            get { return orderID; }
            set { orderID = value; }
        }
        /// <summary>
        /// 收货人
        /// </summary>
        public string ReceiverName
        {
            get { return receiverName; }
            set { receiverName = value; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string ReceiverPhone
        {
            get { return receiverPhone; }
            set { receiverPhone = value; }
        }
        /// <summary>
        /// 送货邮箱
        /// </summary>
        public string ReceiverEmail
        {
            get { return receiverEmail; }
            set { receiverEmail = value; }
        }
        /// <summary>
        /// 收货人地址
        /// </summary>
        public string ReceiverAddress
        {
            get { return receiverAddress; }
            set { receiverAddress = value; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        public string ReceiverPostalcode
        {
            get { return receiverPostalcode; }
            set { receiverPostalcode = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// 总价
        /// </summary>
        public decimal TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; }
        }
        /// <summary>
        /// 产品价格
        /// </summary>
        public decimal ProductPrice
        {
            get { return productPrice; }
            set { productPrice = value; }
        }
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal CustomItemPrice
        {
            get { return customItemPrice; }
            set { customItemPrice = value; }
        }
        /// <summary>
        /// 折扣券
        /// </summary>
        public string Discount
        {
            get { return discount; }
            set { discount = value; }
        }
        /// <summary>
        /// 下单会员
        /// </summary>
        public int MemberID
        {
            get { return memberID; }
            set { memberID = value; }
        }
        /// <summary>
        /// 运费
        /// </summary>
        public decimal ShipPrice
        {
            get { return shipPrice; }
            set { shipPrice = value; }
        }
        /// <summary>
        /// 预付款
        /// </summary>
        public decimal AdvancePayment
        {
            get { return advancePayment; }
            set { advancePayment = value; }
        }
        /// <summary>
        /// 付款方式ID
        /// </summary>
        public int PaymentType
        {
            get { return paymentType; }
            set { paymentType = value; }
        }
        /// <summary>
        /// 配送方式ID
        /// </summary>
        public int ShippingType
        {
            get { return shippingType; }
            set { shippingType = value; }
        }
        /// <summary>
        /// 得分
        /// </summary>
        public int Score
        {
            get { return score; }
            set { score = value; }
        }
        /// <summary>
        /// 重量
        /// </summary>
        public decimal Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        /// <summary>
        /// 总数量
        /// </summary>
        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        /// <summary>
        /// 需要发票?
        /// </summary>
        public bool NeedInvoice
        {
            get { return needInvoice; }
            set { needInvoice = value; }
        }
        /// <summary>
        /// 发票抬头
        /// </summary>
        public string InvoiceHead
        {
            get { return invoiceHead; }
            set { invoiceHead = value; }
        }
        /// <summary>
        /// 已取消?
        /// </summary>
        public bool IsCancelled
        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime OrderTime
        {
            get { return orderTime; }
            set { orderTime = value; }
        }
        /// <summary>
        /// 已确认?
        /// </summary>
        public bool IsConfirmed
        {
            get { return isConfirmed; }
            set { isConfirmed = value; }
        }
        /// <summary>
        /// 支付状态
        /// </summary>
        public int PayStatus
        {
            get { return payStatus; }
            set { payStatus = value; }
        }
        /// <summary>
        /// 发货单状态
        /// </summary>
        public int ShippingStatus
        {
            get { return shippingStatus; }
            set { shippingStatus = value; }
        }
        /// <summary>
        /// 已划帐
        /// </summary>
        public bool IsFinished
        {
            get { return isFinished; }
            set { isFinished = value; }
        }
        /// <summary>
        /// 订单管理状态
        /// </summary>
        public string ManageHistory
        {
            get { return manageHistory; }
            set { manageHistory = value; }
        }
        /// <summary>
        /// 后台管理员id
        /// </summary>
        public int LastModify
        {
            get { return lastModify; }
            set { lastModify = value; }
        }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }
        /// <summary>
        /// 发货时间
        /// </summary>
        public string ShipTime
        {
            get { return shipTime; }
            set { shipTime = value; }
        }
        /// <summary>
        /// 下单人
        /// </summary>
        public string BuyerName
        {
            get { return buyerName; }
            set { buyerName = value; }
        }
        /// <summary>
        /// 下单人电话
        /// </summary>
        public string BuyerPhone
        {
            get { return buyerPhone; }
            set { buyerPhone = value; }
        }
        /// <summary>
        /// 下单人邮箱
        /// </summary>
        public string BuyerEmail
        {
            get { return buyerEmail; }
            set { buyerEmail = value; }
        }
        /// <summary>
        /// 下单人地址
        /// </summary>
        public string BuyerAddress
        {
            get { return buyerAddress; }
            set { buyerAddress = value; }
        }
        /// <summary>
        /// 下单人邮编
        /// </summary>
        public string BuyerPostalcode
        {
            get { return buyerPostalcode; }
            set { buyerPostalcode = value; }
        }
        /// <summary>
        /// 发票信息
        /// </summary>
        public string Fpinfo
        {
            get { return fpinfo; }
            set { fpinfo = value; }
        }
        /// <summary>
        /// 抵用券
        /// </summary>
        public decimal Dxdjq
        {
            get { return dxdjq; }
            set { dxdjq = value; }
        }
        /// <summary>
        /// 折扣价格
        /// </summary>
        public decimal Realprice
        {
            get { return realprice; }
            set { realprice = value; }
        }
        /// <summary>
        /// 已阅读
        /// </summary>
        public int Isyd
        {
            get { return isyd; }
            set { isyd = value; }
        }
        /// <summary>
        /// 商家ID
        /// </summary>
        public int Sjid
        {
            get { return sjid; }
            set { sjid = value; }
        }
        /// <summary>
        /// 是否体验
        /// </summary>
        public int Istg
        {
            get { return istg; }
            set { istg = value; }
        }
        /// <summary>
        /// 彩页类型
        /// </summary>
        public int Cylx
        {
            get { return cylx; }
            set { cylx = value; }
        }
        /// <summary>
        /// 到店签到日
        /// </summary>
        public DateTime Dzdate
        {
            get { return dzdate; }
            set { dzdate = value; }
        }
        /// <summary>
        /// 到店签名
        /// </summary>
        public string Dzno
        {
            get { return dzno; }
            set { dzno = value; }
        }
        /// <summary>
        /// 到店集团日
        /// </summary>
        public int Dzjtdate
        {
            get { return dzjtdate; }
            set { dzjtdate = value; }
        }
        /// <summary>
        /// 到店交程签名
        /// </summary>
        public string Dzjttime
        {
            get { return dzjttime; }
            set { dzjttime = value; }
        }
        /// <summary>
        /// 是否手机认证
        /// </summary>
        public int Isrz
        {
            get { return isrz; }
            set { isrz = value; }
        }
        /// <summary>
        /// 验证码
        /// </summary>
        public string Mobyzm
        {
            get { return mobyzm; }
            set { mobyzm = value; }
        }

        public int Ists
        {
            get { return ists; }
            set { ists = value; }
        }

    }
}
