/*
 * Reads and writes order, item, charge and employee rows in the HealthCare database through a
 * Database handle that the caller passes to every method; the class keeps no state of its own.
 * Lookups by item or order number build SQL text with quotes doubled by SqlEscape and return the
 * first mapped row, or null when nothing matches. Writes use named parameters and stamp UpdateTime
 * with the server's GETDATE(). SaveChargeData runs its statements in a fixed sequence: insert the
 * MedCharge row, mark the MedItem charged, flag the MedOrder, then update each supplied
 * MedItemCharge line.
 */
using IxviTra.Adapter.ReceiveToSIModel;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using IL.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace IxviTra.Adapter.BizComponent.OMP
{
    internal class DataFactory
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. A null stays null, and string.Format then inserts it as an empty
        /// string, giving ItemNo=''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Takes the time from the database server, so stored times share one clock across clients;
        /// the local clock is used only when the scalar comes back null.
        /// </summary>
        internal static DateTime GetNow(Database ctx)
        {
            Object o = SqlDataAccess.ExecuteScalar(ctx, System.Data.CommandType.Text, "select GETDATE()");
            // The value is converted through its string form, so Convert.ToDateTime parses it with
            // the current culture.
            if (o != null)
                return Convert.ToDateTime(o.ToString());
            return DateTime.Now;
        }

        /// <summary>
        /// Looks up the employee number for a code with a bound parameter, so no escaping is needed
        /// here.
        /// </summary>
        internal static string GetEmpNo(Database ctx, string empCode)
        {
            string sql = "SELECT EmpNo FROM HealthCare.dbo.Employee WHERE EmpCode=@EmpCode";
            DbCommand cmd = SqlDataAccess.DBGetSqlStringCommand(ctx, sql);
            ctx.AddInParameter(cmd, "EmpCode", System.Data.DbType.String, empCode);
            string tmpEmpNo = StrHelepr.Obj2StrTrim(SqlDataAccess.DBExecuteScalar(ctx, cmd));
            // A missing or blank result falls back to the code itself, so the method never returns
            // null for a non-null empCode, and the caller always gets something to store.
            if (string.IsNullOrWhiteSpace(tmpEmpNo))
            {
                tmpEmpNo = empCode;
            }
            return tmpEmpNo;

        }
        /// <summary>
        /// Joins the item to its order, visit and code set, and returns null when no row matches.
        /// Because MedOrder, VisitRecord and MedCodeSet are inner joins, an item missing any of
        /// them also returns null. The ward and bed columns come from left joins and stay null for
        /// visits without an inpatient row.
        /// </summary>
        public static TempDataEntity GetTempDataByItemNo(Database ctx, string itemNo)
        {

            // Bed columns come from two sources: BedNo and RoomBed from the inpatient bed, and
            // EBedNo and ERoomBed from the emergency bed. Rows with TreatStatus 'D' are left out.
            string sql = string.Format(@"  SELECT  o.OrderNo ,
                                                    i.ItemNo ,
                                                    i.InvNo ,
                                                    i.InvLoc ,
                                                    ms.FeeType ,
                                                    i.MedType ,
                                                    i.DrugDays ,
                                                    i.TotQty ,
		                                            ip.DivNo,
		                                            ip.DepartNo ward,
                                                    i.PairNo ,
                                                    vw.DepartName WardName ,
                                                    vw.DepartNo Ward ,
                                                    b.BedNo ,
                                                    b.RoomBed ,
		                                            eb.BedNo EBedNo,
		                                            eb.RoomBed ERoomBed,
                                                    o.VisitNo ,		
                                                    v.VisitType,
                                                    v.ChartNo
                                            FROM    HealthCare.dbo.MedItem i
                                                    JOIN HealthCare.dbo.MedOrder o ON o.OrderNo = i.OrderNo
                                                    JOIN HealthCare.dbo.VisitRecord v ON v.VisitNo = o.VisitNo
                                                    JOIN HealthCare.dbo.MedCodeSet ms ON ms.ItemCode = i.ItemCode
                                                    LEFT JOIN HealthCare.dbo.OutPatient op ON op.VisitNo = v.VisitNo
                                                    LEFT JOIN HealthCare.dbo.InPatient ip ON ip.VisitNo = v.VisitNo
                                                    LEFT JOIN HealthCare.dbo.Emergency ep ON ep.VisitNo = v.VisitNo
                                                    LEFT JOIN HealthCare.dbo.V_Ward vw ON vw.DepartNo = ip.DepartNo
                                                    LEFT JOIN HealthCare.dbo.Bed b ON b.BedNo = ip.BedNo
		                                            LEFT JOIN HealthCare.dbo.Bed eb ON eb.BedNo=ep.BedNo
                                            WHERE   i.TreatStatus <> 'D' AND i.ItemNo='{0}'", SqlEscape(itemNo));

            IEnumerable<TempDataEntity> list = SqlDataAccess.ExecuteSqlStringAccessor<TempDataEntity>(ctx, sql);
            // If the joins produce several rows for one item, only the first one is returned.
            return list.FirstOrDefault();
        }

        /// <summary>
        /// Uses the same columns and joins as GetTempDataByItemNo, except that FeeType comes from
        /// FeeTypeSet matched on the item's BigType rather than from MedCodeSet matched on
        /// ItemCode. An item with no FeeTypeSet row for its BigType yields null.
        /// </summary>
        public static TempDataEntity GetDrugDataByItemNo(Database ctx, string itemNo)
        {
            string sql = string.Format(@" SELECT  o.OrderNo ,
                                                    i.ItemNo ,
                                                    i.InvNo ,
                                                    i.InvLoc ,
                                                    ms.FeeType ,
                                                    i.MedType ,
                                                    i.DrugDays ,
                                                    i.TotQty ,
                                                    ip.DivNo ,
                                                    ip.DepartNo ward ,
                                                    i.PairNo ,
                                                    vw.DepartName WardName ,
                                                    vw.DepartNo Ward ,
                                                    b.BedNo ,
                                                    b.RoomBed ,
                                                    eb.BedNo EBedNo ,
                                                    eb.RoomBed ERoomBed ,
                                                    o.VisitNo ,
                                                    v.VisitType,
                                                    v.ChartNo
                                            FROM    HealthCare.dbo.MedItem i
                                                    JOIN HealthCare.dbo.MedOrder o ON o.OrderNo = i.OrderNo
                                                    JOIN HealthCare.dbo.VisitRecord v ON v.VisitNo = o.VisitNo
                                                    JOIN HealthCare.dbo.FeeTypeSet ms ON ms.BigType = i.BigType	
                                                    LEFT JOIN HealthCare.dbo.OutPatient op ON op.VisitNo = v.VisitNo
                                                    LEFT JOIN HealthCare.dbo.InPatient ip ON ip.VisitNo = v.VisitNo
                                                    LEFT JOIN HealthCare.dbo.Emergency ep ON ep.VisitNo = v.VisitNo
                                                    LEFT JOIN HealthCare.dbo.V_Ward vw ON vw.DepartNo = ip.DepartNo
                                                    LEFT JOIN HealthCare.dbo.Bed b ON b.BedNo = ip.BedNo
                                                    LEFT JOIN HealthCare.dbo.Bed eb ON eb.BedNo = ep.BedNo
                                            WHERE   i.TreatStatus <> 'D' AND i.ItemNo='{0}'", SqlEscape(itemNo));
            IEnumerable<TempDataEntity> list = SqlDataAccess.ExecuteSqlStringAccessor<TempDataEntity>(ctx, sql);
            return list.FirstOrDefault();
        }

        public static MedItemEntity GetMedItemByItemNo(Database ctx, string itemNo)
        {
            // Deleted items (TreatStatus 'D') are excluded, so asking for one returns null just
            // like an unknown number.
            string sql = string.Format(@"SELECT  * FROM HealthCare.dbo.MedItem  WHERE ItemNo='{0}' and TreatStatus<>'D' ", SqlEscape(itemNo));
            IEnumerable<MedItemEntity> list = SqlDataAccess.ExecuteSqlStringAccessor<MedItemEntity>(ctx, sql);
            return list.FirstOrDefault();
        }

        public static MedOrderEntity GetMedOrderByOrderNo(Database ctx, string orderNo)
        {
            // Unlike the item lookup, this has no status filter, so any order with the number is
            // returned.
            string sql = string.Format(@"SELECT  * FROM HealthCare.dbo.MedOrder  WHERE OrderNo='{0}'", SqlEscape(orderNo));
            IEnumerable<MedOrderEntity> list = SqlDataAccess.ExecuteSqlStringAccessor<MedOrderEntity>(ctx, sql);
            return list.FirstOrDefault();
        }

        /// <summary>
        /// Charge lines for an item, excluding rows with a non-null IsDel other than 0. For order
        /// status "SC", only lines without a real charge number are kept, meaning a blank ChargeNo
        /// or "0", so lines already charged are not charged twice.
        /// </summary>
        public static IEnumerable<MedItemChargeEntity> GetMedItemChargeListByItemNo(Database ctx, string itemNo,string orderStatus)
        {
            string sql = string.Format(@"SELECT * FROM HealthCare.dbo.MedItemCharge WHERE ItemNo='{0}'", SqlEscape(itemNo));
            IEnumerable<MedItemChargeEntity> returnValue= SqlDataAccess.ExecuteSqlStringAccessor<MedItemChargeEntity>(ctx, sql).Where(n => !n.IsDel.HasValue || n.IsDel.Equals(0));
            if(orderStatus == "SC")
            {
                returnValue = returnValue.Where(n => string.IsNullOrWhiteSpace(n.ChargeNo) || n.ChargeNo.Equals("0"));
            }
            // ToList runs the query and both Where filters once, before the method returns, so
            // callers get a fixed list rather than a deferred sequence.
            return returnValue.ToList(); 
        }

        /// <summary>
        /// Returns the next value of the named sequence as a string, or "0" when the scalar is
        /// null.
        /// </summary>
        public static string GetSeq(Database ctx, string seqName)
        {
            // The sequence name becomes part of the statement text, because a sequence name can't
            // be passed as a SQL parameter; callers pass the name exactly as it exists in the
            // database.
            string sql = string.Format(@"SELECT NEXT VALUE FOR {0}", seqName);
            DbCommand cmd = SqlDataAccess.GetSqlStringCommand(ctx, sql);
            Object o = SqlDataAccess.ExecuteScalar(ctx, cmd);
            if (o != null)
                return o.ToString();

            return "0";
        }

        #region 保存计费信息
        /// <summary>
        /// 保存计费信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="medCharge"></param>
        /// <param name="medItem"></param>
        /// <param name="list"></param>
        internal static void SaveChargeData(Database ctx, MedChargeEntity medCharge, MedItemEntity medItem, IEnumerable<MedItemChargeEntity> list)
        {
            // UpdateTime is set by GETDATE() on the server rather than taken from medCharge. Note
            // that the column and property are spelled ChargNo here, while MedItem and
            // MedItemCharge use ChargeNo.
            string sql = @"INSERT  INTO  HealthCare.dbo.MedCharge(  [ChargeID],  [VisitNo],  [SystemId],  [MedType],  [ExecDate],  [ItemCode],  [TotQty],  [TotDay],  [IsCharge],  [IsSelf],  [FeeType],  [OrigAmt],  [DiscountAmt],  [AddAmt],  [FeePayAmt],  [ChargeUser],  [ChargeTime],  [PayNo],  [Remark],  [ChargeStatus],  [UpdateUser],  [UpdateTime],  [InvNo],  [InvLoc],  [PairNo],  [Ward],  [RoomBed],  [ItemNo],  [ChargNo],  [PayNoType])   VALUES (   @ChargeID,  @VisitNo,  @SystemId,  @MedType,  @ExecDate,  @ItemCode,  @TotQty,  @TotDay,  @IsCharge,  @IsSelf,  @FeeType,  @OrigAmt,  @DiscountAmt,  @AddAmt,  @FeePayAmt,  @ChargeUser,  @ChargeTime,  @PayNo,  @Remark,  @ChargeStatus,  @UpdateUser, GETDATE(),  @InvNo,  @InvLoc,  @PairNo,  @Ward,  @RoomBed,  @ItemNo,  @ChargNo,  @PayNoType)";
            DbCommand cmd = SqlDataAccess.GetSqlStringCommand(ctx, sql);
            SqlDataAccess.AddInParameter(ctx, cmd, "ChargeID", System.Data.DbType.AnsiString, medCharge.ChargeID);
            SqlDataAccess.AddInParameter(ctx, cmd, "VisitNo", System.Data.DbType.AnsiString, medCharge.VisitNo);
            SqlDataAccess.AddInParameter(ctx, cmd, "SystemId", System.Data.DbType.AnsiString, medCharge.SystemId);
            SqlDataAccess.AddInParameter(ctx, cmd, "MedType", System.Data.DbType.Int32, medCharge.MedType);
            SqlDataAccess.AddInParameter(ctx, cmd, "ExecDate", System.Data.DbType.Date, medCharge.ExecDate);
            SqlDataAccess.AddInParameter(ctx, cmd, "ItemCode", System.Data.DbType.AnsiString, medCharge.ItemCode);
            SqlDataAccess.AddInParameter(ctx, cmd, "TotQty", System.Data.DbType.Decimal, medCharge.TotQty);
            SqlDataAccess.AddInParameter(ctx, cmd, "TotDay", System.Data.DbType.Int32, medCharge.TotDay);
            SqlDataAccess.AddInParameter(ctx, cmd, "IsCharge", System.Data.DbType.Int32, medCharge.IsCharge);
            SqlDataAccess.AddInParameter(ctx, cmd, "IsSelf", System.Data.DbType.Int32, medCharge.IsSelf);
            SqlDataAccess.AddInParameter(ctx, cmd, "FeeType", System.Data.DbType.Int32, medCharge.FeeType);
            SqlDataAccess.AddInParameter(ctx, cmd, "OrigAmt", System.Data.DbType.Decimal, medCharge.OrigAmt);
            SqlDataAccess.AddInParameter(ctx, cmd, "DiscountAmt", System.Data.DbType.Decimal, medCharge.DiscountAmt);
            SqlDataAccess.AddInParameter(ctx, cmd, "AddAmt", System.Data.DbType.Decimal, medCharge.AddAmt);
            SqlDataAccess.AddInParameter(ctx, cmd, "FeePayAmt", System.Data.DbType.Decimal, medCharge.FeePayAmt);
            SqlDataAccess.AddInParameter(ctx, cmd, "ChargeUser", System.Data.DbType.AnsiString, medCharge.ChargeUser);
            SqlDataAccess.AddInParameter(ctx, cmd, "ChargeTime", System.Data.DbType.DateTime, medCharge.ChargeTime);
            SqlDataAccess.AddInParameter(ctx, cmd, "PayNo", System.Data.DbType.AnsiString, medCharge.PayNo);
            SqlDataAccess.AddInParameter(ctx, cmd, "Remark", System.Data.DbType.AnsiString, medCharge.Remark);
            SqlDataAccess.AddInParameter(ctx, cmd, "ChargeStatus", System.Data.DbType.AnsiString, medCharge.ChargeStatus);
            SqlDataAccess.AddInParameter(ctx, cmd, "UpdateUser", System.Data.DbType.AnsiString, medCharge.UpdateUser);
            SqlDataAccess.AddInParameter(ctx, cmd, "InvNo", System.Data.DbType.AnsiString, medCharge.InvNo);
            SqlDataAccess.AddInParameter(ctx, cmd, "InvLoc", System.Data.DbType.AnsiString, medCharge.InvLoc);
            SqlDataAccess.AddInParameter(ctx, cmd, "PairNo", System.Data.DbType.String, medCharge.PairNo);
            SqlDataAccess.AddInParameter(ctx, cmd, "Ward", System.Data.DbType.AnsiString, medCharge.Ward);
            SqlDataAccess.AddInParameter(ctx, cmd, "RoomBed", System.Data.DbType.AnsiString, medCharge.RoomBed);
            SqlDataAccess.AddInParameter(ctx, cmd, "ItemNo", System.Data.DbType.AnsiString, medCharge.ItemNo);
            SqlDataAccess.AddInParameter(ctx, cmd, "ChargNo", System.Data.DbType.AnsiString, medCharge.ChargNo);
            SqlDataAccess.AddInParameter(ctx, cmd, "PayNoType", System.Data.DbType.Int32, medCharge.PayNoType);
            SqlDataAccess.ExecuteNonQuery(ctx, cmd);

            // Only ChargeNo, UpdateUser, ItemNo and OrderNo are read from medItem; IsCharge is
            // always set to 1 here, whatever medItem holds.
            string sql1 = "UPDATE HealthCare.dbo.MedItem SET IsCharge=1,ChargeNo=@ChargeNo,UpdateUser=@UpdateUser,UpdateTime=GETDATE() WHERE ItemNo=@ItemNo";
            DbCommand cmd1 = SqlDataAccess.GetSqlStringCommand(ctx, sql1);
            SqlDataAccess.AddInParameter(ctx, cmd1, "ChargeNo", System.Data.DbType.AnsiString, medItem.ChargeNo);
            SqlDataAccess.AddInParameter(ctx, cmd1, "UpdateUser", System.Data.DbType.AnsiString, medItem.UpdateUser);
            SqlDataAccess.AddInParameter(ctx, cmd1, "ItemNo", System.Data.DbType.AnsiString, medItem.ItemNo);
            SqlDataAccess.ExecuteNonQuery(ctx, cmd1);

            // Flags the whole order as charged once any of its items is charged through this
            // method.
            string sql2 = "UPDATE HealthCare.dbo.MedOrder SET ChargeFlag=1,UpdateTime=GETDATE() WHERE OrderNo=@OrderNo";
            DbCommand cmd2 = SqlDataAccess.GetSqlStringCommand(ctx, sql2);
            SqlDataAccess.AddInParameter(ctx, cmd2, "OrderNo", System.Data.DbType.AnsiString, medItem.OrderNo);
            SqlDataAccess.ExecuteNonQuery(ctx, cmd2);

            // Each charge line gets its own command, matched by ChargeID, with the values already
            // set on the entity. An empty list updates nothing, while a null list makes ToList
            // throw ArgumentNullException after the three earlier statements have run.
            list.ToList().ForEach(o =>
            {
                string sql4 = " UPDATE HealthCare.dbo.MedItemCharge SET  ChargeNo=@ChargeNo, IsCharge=@IsCharge,UpdateUserID=@UpdateUserID,UpdateTime=GETDATE()  WHERE ChargeID=@ChargeID";
                DbCommand cmd4 = SqlDataAccess.GetSqlStringCommand(ctx, sql4);
                SqlDataAccess.AddInParameter(ctx, cmd4, "ChargeNo", System.Data.DbType.AnsiString, o.ChargeNo);
                SqlDataAccess.AddInParameter(ctx, cmd4, "IsCharge", System.Data.DbType.AnsiString, o.IsCharge);
                SqlDataAccess.AddInParameter(ctx, cmd4, "UpdateUserID", System.Data.DbType.AnsiString, medItem.UpdateUser);
                SqlDataAccess.AddInParameter(ctx, cmd4, "ChargeID", System.Data.DbType.AnsiString, o.ChargeID);
                SqlDataAccess.ExecuteNonQuery(ctx, cmd4);
            });
        }
        #endregion

        #region 更新医嘱信息
        /// <summary>
        /// 更新医嘱信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="medOrder"></param>
        internal static void UpdateMedOrderDispensing(Database ctx, MedOrderEntity medOrder)
        {
            // Copies the flag, time and user from the entity, and the server supplies UpdateTime.
            // An OrderNo that matches no row raises no error.
            string sql = @" UPDATE HealthCare.dbo.MedOrder SET dispensingFlag=@dispensingFlag,dispensingTime=@dispensingTime,UpdateUser=@UpdateUser,UpdateTime=GETDATE() WHERE OrderNo=@OrderNo";
            DbCommand cmd = SqlDataAccess.GetSqlStringCommand(ctx, sql);
            SqlDataAccess.AddInParameter(ctx, cmd, "dispensingFlag", System.Data.DbType.Int32, medOrder.dispensingFlag);
            SqlDataAccess.AddInParameter(ctx, cmd, "dispensingTime", System.Data.DbType.DateTime, medOrder.dispensingTime);
            SqlDataAccess.AddInParameter(ctx, cmd, "UpdateUser", System.Data.DbType.AnsiString, medOrder.UpdateUser);
            SqlDataAccess.AddInParameter(ctx, cmd, "OrderNo", System.Data.DbType.AnsiString, medOrder.OrderNo);
            SqlDataAccess.ExecuteNonQuery(ctx, cmd);

        }

        /// <summary>
        /// The dispensing time comes from its own argument rather than from
        /// medOrder.dispensingTime, so the queue can get a different time than the order.
        /// </summary>
        internal static void UpdateExpandQueueDispensing(Database ctx, MedOrderEntity medOrder,DateTime dispensingTime)
        {
            try
            {
                string sql = @"UPDATE  HealthCare.dbo.ExpandOutMedOrderQueue
                        SET     DispensingFlag = @DispensingFlag ,
                                DispensingTime = @DispensingTime ,
                                UpdateUser = @UpdateUser ,
                                UpdateTime = GETDATE()
                        WHERE   OrderNo = @OrderNo";
                DbCommand cmd = SqlDataAccess.GetSqlStringCommand(ctx, sql);
                SqlDataAccess.AddInParameter(ctx, cmd, "dispensingFlag", System.Data.DbType.Int32, medOrder.dispensingFlag);
                SqlDataAccess.AddInParameter(ctx, cmd, "dispensingTime", System.Data.DbType.DateTime,dispensingTime);
                SqlDataAccess.AddInParameter(ctx, cmd, "UpdateUser", System.Data.DbType.AnsiString, medOrder.UpdateUser);
                SqlDataAccess.AddInParameter(ctx, cmd, "OrderNo", System.Data.DbType.AnsiString, medOrder.OrderNo);
                SqlDataAccess.ExecuteNonQuery(ctx, cmd);
            }
            catch
            {
                LogHelper.LogError("更新展开队列发药标识失败", LogCatagories.DataCommunicate);
                
            }
        }
        #endregion

        #region 医嘱回退
        /// <summary>
        /// 医嘱回退
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="medOrder"></param>
        internal static void UpdateMedOrderBackOrder(Database ctx, MedOrderEntity medOrder)
        {

        }
        #endregion        

        #region 更新审方结果
        /// <summary>
        /// 更新审方结果
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="medItem"></param>
        internal static void SfUpdateMedItem(Database ctx, MedItemEntity medItem)
        {
            // The {0} placeholder is filled by string.Format below; the statement holds no other
            // braces, so the formatting affects only that spot.
            string sql = @"UPDATE HealthCare.dbo.MedItem SET 
           VerifyFlag=@VerifyFlag,VerifyTime=@VerifyTime,VerifyDrNo=@VerifyDrNo,
           VerifyResult=@VerifyResult {0} where ItemNo=@ItemNo";
            // TranCode is written only when VerifyFlag is 1; for any other value the placeholder
            // is emptied and the existing TranCode stays.
            if (medItem.VerifyFlag == 1)
            {
                sql = string.Format(sql, @",TranCode=@TranCode");
            }
            else
            {
                sql = string.Format(sql, @"");
            }
            DbCommand cmd = SqlDataAccess.GetSqlStringCommand(ctx, sql);
            //输液状态为2
            if (StrHelepr.Obj2StrTrim(medItem.Usage) == "ONCE" )
            {
                // The comparison uses ==, which is ordinal and case-sensitive, so only the exact
                // text ONCE selects '2'; for example, once selects '1'.
                SqlDataAccess.AddInParameter(ctx, cmd, "TranCode", System.Data.DbType.AnsiString, '2');
            }
            else//其他状态为1
            {
                SqlDataAccess.AddInParameter(ctx, cmd, "TranCode", System.Data.DbType.AnsiString,'1');
            }
            // The verification fields are written on every call, whatever the flag value, and the
            // row is matched by ItemNo alone, without the TreatStatus filter used by the lookups.
            SqlDataAccess.AddInParameter(ctx, cmd, "VerifyFlag", System.Data.DbType.AnsiString, medItem.VerifyFlag);
            SqlDataAccess.AddInParameter(ctx, cmd, "VerifyTime", System.Data.DbType.DateTime, medItem.VerifyTime);
            SqlDataAccess.AddInParameter(ctx, cmd, "VerifyDrNo", System.Data.DbType.AnsiString, medItem.VerifyDrNo);
            SqlDataAccess.AddInParameter(ctx, cmd, "VerifyResult", System.Data.DbType.AnsiString, medItem.VerifyResult);
            SqlDataAccess.AddInParameter(ctx, cmd, "ItemNo", System.Data.DbType.AnsiString, medItem.ItemNo);
            SqlDataAccess.ExecuteNonQuery(ctx, cmd);

        }
        #endregion
    }
}
