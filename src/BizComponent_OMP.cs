/*
 * Declares an empty component class that gets all its behavior from BaseBizComponent and
 * IBizComponent, alongside a serializable entity that carries one dispensing record as plain
 * properties. Every entity property reads and writes only its own private backing field, with no
 * checks, so a value set is returned unchanged and no property depends on another.
 */
using System;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using System.Data.Common;
using System.Data.SqlClient;


using NHapi.Model.V24.Datatype;
using NHapi.Model.V24;
using NHapi.Model.V24.Message;
using NHapi.Model.V24.Group;
using NHapi.Model.V24.Segment;

using IxviTra.Adapter.BizComponent.Base;
using IxviTra.Adapter.ReceiveToSIModel;

namespace IxviTra.Adapter.BizComponent.OMP
{
    /// <summary>
    /// The body is empty and the class is not abstract, so every member IBizComponent requires must
    /// already be provided by BaseBizComponent.
    /// </summary>
    public class BizComponent_OMP : BaseBizComponent, IBizComponent
    {
    }
    /// <summary>
    /// 发送SI平台的更新操作的DTO
    /// </summary>
    [Serializable]
    public class TempDataEntity
    {
        //医嘱单号
        private string orderNo_Value;
        /// <summary>
        /// Reference-type properties such as this one stay null until a caller sets them, so
        /// readers of a fresh instance must expect null rather than an empty string.
        /// </summary>
        public string OrderNo
        {
            get { return this.orderNo_Value; }
            set { this.orderNo_Value = value; }
        }
        //药品代码
        private string itemNo_Value;
        public string ItemNo
        {
            get { return this.itemNo_Value; }
            set { this.itemNo_Value = value; }
        }

        //发药单号
        private string invNo_Value;
        public string InvNo
        {
            get { return this.invNo_Value; }
            set { this.invNo_Value = value; }
        }
        //配药单位
        private Int16 invLoc_Value;
        /// <summary>
        /// Int16 limits this value to -32768 through 32767; an int code such as 40000 would have to
        /// be narrowed by the caller before assignment.
        /// </summary>
        public Int16 InvLoc
        {
            get { return this.invLoc_Value; }
            set { this.invLoc_Value = value; }
        }
        //费用类别
        private Int16 feeType_Value;
        /// <summary>
        /// Like InvLoc, this is a 16-bit field that defaults to 0 when never set, so 0 cannot be
        /// told apart from an unset value.
        /// </summary>
        public Int16 FeeType
        {
            get { return this.feeType_Value; }
            set { this.feeType_Value = value; }
        }
        //药品类别
        private int medType_Value;
        public int MedType
        {
            get { return this.medType_Value; }
            set { this.medType_Value = value; }
        }
        //应给天数
        private int? drugDays_Value;
        /// <summary>
        /// Being nullable, this stays null when no day count was given, which keeps "not supplied"
        /// distinct from an explicit 0.
        /// </summary>
        public int? DrugDays
        {
            get { return this.drugDays_Value; }
            set { this.drugDays_Value = value; }
        }
        //发药总量
        private decimal totQty_Value;
        /// <summary>
        /// Decimal holds fractional quantities such as 0.5 exactly, without the rounding a double
        /// could introduce.
        /// </summary>
        public decimal TotQty
        {
            get { return this.totQty_Value; }
            set { this.totQty_Value = value; }
        }
        //配伍号
        private string pairNo_Value;
        public string PairNo
        {
            get { return this.pairNo_Value; }
            set { this.pairNo_Value = value; }
        }
        //病区名
        private string wardName_Value;
        public string WardName
        {
            get { return this.wardName_Value; }
            set { this.wardName_Value = value; }
        }
        //病人所属病区
        private string ward_Value;
        public string Ward
        {
            get { return this.ward_Value; }
            set { this.ward_Value = value; }
        }
        // 患者床位号
        private string bedNo_Value;
        public string BedNo
        {
            get { return this.bedNo_Value; }
            set { this.bedNo_Value = value; }
        }
        //床位号
        private string roomBed_Value;
        public string RoomBed
        {
            get { return this.roomBed_Value; }
            set { this.roomBed_Value = value; }
        }
        //执行的病区床位号
        private string eBedNo_Value;
        /// <summary>
        /// The executed bed fields are stored apart from BedNo and RoomBed, and nothing here copies
        /// one pair into the other.
        /// </summary>
        public string EBedNo
        {
            get { return this.eBedNo_Value; }
            set { this.eBedNo_Value = value; }
        }
        //执行人的病区床位号
        private string eRoomBed_Value;
        public string ERoomBed
        {
            get { return this.eRoomBed_Value; }
            set { this.eRoomBed_Value = value; }
        }
        //病例号
        private string visitNo_Value;
        public string VisitNo
        {
            get { return this.visitNo_Value; }
            set { this.visitNo_Value = value; }
        }
        // 病案号(01005)
        private string chartNo_Value;
        public string ChartNo
        {
            get { return this.chartNo_Value; }
            set { this.chartNo_Value = value; }
        }
    }
}
