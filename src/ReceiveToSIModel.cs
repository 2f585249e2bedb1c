/*
 * Serializable records for a charge, an order item, the item's charge lines and an order, each a
 * set of private fields behind get/set properties with no logic of its own. In the tests,
 * DataFactory fills these by matching each query column to a property of the same name (case
 * aside), and writes them back by the same names. One charge is saved together with its item and a
 * chosen list of item charge lines. The records are tied only by the key values they carry:
 * ItemNo, OrderNo and the charge number.
 */
using System;

namespace IxviTra.Adapter.ReceiveToSIModel
{
    /// <summary>
    /// 计费记录
    /// </summary>
    [Serializable]
    public class MedChargeEntity
    {
        //计费ID
        private string chargeID_Value;
        /// <summary>
        /// The tests read each MedChargeEntity property back from the dbo.MedCharge column of the
        /// same name, so every property here needs a column of that name; renaming one breaks that
        /// match.
        /// </summary>
        public string ChargeID
        {
            get { return this.chargeID_Value; }
            set { this.chargeID_Value = value; }
        }

        //就诊号
        private string visitNo_Value;
        public string VisitNo
        {
            get { return this.visitNo_Value; }
            set { this.visitNo_Value = value; }
        }

        //系统代码
        private string systemId_Value;
        public string SystemId
        {
            get { return this.systemId_Value; }
            set { this.systemId_Value = value; }
        }

        //药品类别
        private int medType_Value;
        /// <summary>
        /// An int here, while TempDataEntity, which is filled from the item row, reads MedType as
        /// an int too (2 in the test item).
        /// </summary>
        public int MedType
        {
            get { return this.medType_Value; }
            set { this.medType_Value = value; }
        }

        //执行日期
        private DateTime execDate_Value;
        /// <summary>
        /// Non-nullable, so a charge built without it carries DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ExecDate
        {
            get { return this.execDate_Value; }
            set { this.execDate_Value = value; }
        }

        //项目代码
        private string itemCode_Value;
        public string ItemCode
        {
            get { return this.itemCode_Value; }
            set { this.itemCode_Value = value; }
        }

        //总量
        private decimal totQty_Value;
        public decimal TotQty
        {
            get { return this.totQty_Value; }
            set { this.totQty_Value = value; }
        }

        //天数
        private int totDay_Value;
        public int TotDay
        {
            get { return this.totDay_Value; }
            set { this.totDay_Value = value; }
        }

        //是否计费
        private int isCharge_Value;
        /// <summary>
        /// An int flag here, unlike MedItemChargeEntity.IsCharge, which is a string.
        /// </summary>
        public int IsCharge
        {
            get { return this.isCharge_Value; }
            set { this.isCharge_Value = value; }
        }

        //是否自费
        private int isSelf_Value;
        public int IsSelf
        {
            get { return this.isSelf_Value; }
            set { this.isSelf_Value = value; }
        }

        //费用类别
        private int feeType_Value;
        public int FeeType
        {
            get { return this.feeType_Value; }
            set { this.feeType_Value = value; }
        }

        //原始金额
        private decimal origAmt_Value;
        /// <summary>
        /// Each of the four amounts is stored exactly as set; nothing in this class derives
        /// FeePayAmt from OrigAmt, DiscountAmt and AddAmt.
        /// </summary>
        public decimal OrigAmt
        {
            get { return this.origAmt_Value; }
            set { this.origAmt_Value = value; }
        }

        //优惠金额
        private decimal discountAmt_Value;
        public decimal DiscountAmt
        {
            get { return this.discountAmt_Value; }
            set { this.discountAmt_Value = value; }
        }

        //加收金额
        private decimal addAmt_Value;
        public decimal AddAmt
        {
            get { return this.addAmt_Value; }
            set { this.addAmt_Value = value; }
        }

        //应付金额
        private decimal feePayAmt_Value;
        public decimal FeePayAmt
        {
            get { return this.feePayAmt_Value; }
            set { this.feePayAmt_Value = value; }
        }

        //计费人
        private string chargeUser_Value;
        public string ChargeUser
        {
            get { return this.chargeUser_Value; }
            set { this.chargeUser_Value = value; }
        }

        //计费时间
        private DateTime chargeTime_Value;
        /// <summary>
        /// Only the caller's time; the MedCharge row also gets an UpdateTime from the server clock,
        /// which has no property here.
        /// </summary>
        public DateTime ChargeTime
        {
            get { return this.chargeTime_Value; }
            set { this.chargeTime_Value = value; }
        }

        //缴费单号
        private string payNo_Value;
        public string PayNo
        {
            get { return this.payNo_Value; }
            set { this.payNo_Value = value; }
        }

        //备注
        private string remark_Value;
        public string Remark
        {
            get { return this.remark_Value; }
            set { this.remark_Value = value; }
        }

        //计费状态
        private string chargeStatus_Value;
        /// <summary>
        /// A string, unlike the int flags IsCharge and IsSelf.
        /// </summary>
        public string ChargeStatus
        {
            get { return this.chargeStatus_Value; }
            set { this.chargeStatus_Value = value; }
        }

        //更新人
        private string updateUser_Value;
        public string UpdateUser
        {
            get { return this.updateUser_Value; }
            set { this.updateUser_Value = value; }
        }

        //发药单号
        private string invNo_Value;
        public string InvNo
        {
            get { return this.invNo_Value; }
            set { this.invNo_Value = value; }
        }

        //配药单位
        private string invLoc_Value;
        public string InvLoc
        {
            get { return this.invLoc_Value; }
            set { this.invLoc_Value = value; }
        }

        //配伍号
        private string pairNo_Value;
        public string PairNo
        {
            get { return this.pairNo_Value; }
            set { this.pairNo_Value = value; }
        }

        //病区
        private string ward_Value;
        public string Ward
        {
            get { return this.ward_Value; }
            set { this.ward_Value = value; }
        }

        //床位号
        private string roomBed_Value;
        public string RoomBed
        {
            get { return this.roomBed_Value; }
            set { this.roomBed_Value = value; }
        }

        //医嘱项目号
        private string itemNo_Value;
        public string ItemNo
        {
            get { return this.itemNo_Value; }
            set { this.itemNo_Value = value; }
        }

        //计费单号
        private string chargNo_Value;
        /// <summary>
        /// Spelled ChargNo, unlike ChargeNo on the item and line classes. Because it is matched to
        /// the MedCharge column by name, the spelling must stay.
        /// </summary>
        public string ChargNo
        {
            get { return this.chargNo_Value; }
            set { this.chargNo_Value = value; }
        }

        //缴费单类型
        private int payNoType_Value;
        public int PayNoType
        {
            get { return this.payNoType_Value; }
            set { this.payNoType_Value = value; }
        }
    }

    /// <summary>
    /// 医嘱项目
    /// </summary>
    [Serializable]
    public class MedItemEntity
    {
        //医嘱项目号
        private string itemNo_Value;
        /// <summary>
        /// The key the item lookups and the charge line lookups are queried by.
        /// </summary>
        public string ItemNo
        {
            get { return this.itemNo_Value; }
            set { this.itemNo_Value = value; }
        }

        //医嘱单号
        private string orderNo_Value;
        /// <summary>
        /// Links the item to its MedOrder row; saving a charge marks that order with ChargeFlag 1.
        /// </summary>
        public string OrderNo
        {
            get { return this.orderNo_Value; }
            set { this.orderNo_Value = value; }
        }

        //计费单号
        private string chargeNo_Value;
        /// <summary>
        /// Saving a charge writes this value and UpdateUser onto the MedItem row and sets its
        /// IsCharge to 1.
        /// </summary>
        public string ChargeNo
        {
            get { return this.chargeNo_Value; }
            set { this.chargeNo_Value = value; }
        }

        //更新人
        private string updateUser_Value;
        public string UpdateUser
        {
            get { return this.updateUser_Value; }
            set { this.updateUser_Value = value; }
        }

        //用法
        private string usage_Value;
        /// <summary>
        /// With VerifyFlag 1, a Usage of "ONCE" makes the review write set TranCode "2"; any other
        /// usage sets "1".
        /// </summary>
        public string Usage
        {
            get { return this.usage_Value; }
            set { this.usage_Value = value; }
        }

        //审方标识,1为通过
        private int verifyFlag_Value;
        /// <summary>
        /// Only 1 changes TranCode. With 0, the review fields are still written, but TranCode keeps
        /// its stored value (the test's "9" stays "9").
        /// </summary>
        public int VerifyFlag
        {
            get { return this.verifyFlag_Value; }
            set { this.verifyFlag_Value = value; }
        }

        //审方时间
        private DateTime verifyTime_Value;
        /// <summary>
        /// Non-nullable, so a review written without it carries DateTime.MinValue.
        /// </summary>
        public DateTime VerifyTime
        {
            get { return this.verifyTime_Value; }
            set { this.verifyTime_Value = value; }
        }

        //审方医生
        private string verifyDrNo_Value;
        public string VerifyDrNo
        {
            get { return this.verifyDrNo_Value; }
            set { this.verifyDrNo_Value = value; }
        }

        //审方结果
        private string verifyResult_Value;
        public string VerifyResult
        {
            get { return this.verifyResult_Value; }
            set { this.verifyResult_Value = value; }
        }
    }

    /// <summary>
    /// 医嘱项目的计费明细
    /// </summary>
    [Serializable]
    public class MedItemChargeEntity
    {
        //计费明细ID
        private string chargeID_Value;
        /// <summary>
        /// The key of one line; the test's charge save updates a line only if its ChargeID is in
        /// the list it is given.
        /// </summary>
        public string ChargeID
        {
            get { return this.chargeID_Value; }
            set { this.chargeID_Value = value; }
        }

        //计费单号
        private string chargeNo_Value;
        public string ChargeNo
        {
            get { return this.chargeNo_Value; }
            set { this.chargeNo_Value = value; }
        }

        //是否计费
        private string isCharge_Value;
        /// <summary>
        /// A string here: the test sets "1" and reads the column back as the integer 1.
        /// </summary>
        public string IsCharge
        {
            get { return this.isCharge_Value; }
            set { this.isCharge_Value = value; }
        }

        //删除标识,空或0为未删除
        private int? isDel_Value;
        /// <summary>
        /// Nullable, so a NULL column maps to null. The line lookup keeps null and 0 and drops 1;
        /// with "SC" it also drops lines whose ChargeNo is set, keeping null, blank and "0".
        /// </summary>
        public int? IsDel
        {
            get { return this.isDel_Value; }
            set { this.isDel_Value = value; }
        }
    }

    /// <summary>
    /// 医嘱
    /// </summary>
    [Serializable]
    public class MedOrderEntity
    {
        //医嘱单号
        private string orderNo_Value;
        public string OrderNo
        {
            get { return this.orderNo_Value; }
            set { this.orderNo_Value = value; }
        }

        //发药标识
        private int dispensingFlag_Value;
        /// <summary>
        /// Lower-case property names; the dispensing write stores this, dispensingTime and
        /// UpdateUser on the MedOrder row.
        /// </summary>
        public int dispensingFlag
        {
            get { return this.dispensingFlag_Value; }
            set { this.dispensingFlag_Value = value; }
        }

        //发药时间
        private DateTime dispensingTime_Value;
        /// <summary>
        /// Written only to MedOrder. The queue row's DispensingTime comes from the separate time
        /// passed to UpdateExpandQueueDispensing, so the two may differ (8:00 against 8:05 in the
        /// test).
        /// </summary>
        public DateTime dispensingTime
        {
            get { return this.dispensingTime_Value; }
            set { this.dispensingTime_Value = value; }
        }

        //更新人
        private string updateUser_Value;
        public string UpdateUser
        {
            get { return this.updateUser_Value; }
            set { this.updateUser_Value = value; }
        }
    }
}
