using System;
using System.Linq;
using System.Reflection;
using System.Transactions;
using IxviTra.Adapter.ReceiveToSIModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Xunit;

namespace IxviTra.Adapter.BizComponent.OMP.Tests
{
    /// <summary>
    /// One test a job of DataFactory on the HealthCare replacement, then the branches it rests on.
    /// Each test keeps to rows of its own keys.
    /// </summary>
    public class DataFactoryTests
    {
        /// <summary>
        /// Touching HealthCare runs its static constructor, which truncates every dbo table once
        /// per run. After that, the tests stay apart only through their distinct keys.
        /// </summary>
        private static readonly Database Db = HealthCare.Db;

        /// <summary>
        /// A visit V{key} with its chart CH{key}, order O{key}, and item I{key} of item code and
        /// BigType C{key}, whose MedCodeSet fee type is 3.
        /// </summary>
        private static void Item(string key, string treatStatus = "A")
        {
            // @p4 fills ItemCode, BigType and the MedCodeSet code alike, so the item's fee type
            // resolves to 3. The shorts and ints must keep their CLR types, because the tests
            // compare them as read back. InvLoc is 5, MedType 2, DrugDays 7 and TotQty 1.5. A
            // TreatStatus of "D" hides the item from the lookups tested below.
            HealthCare.Exec(@"INSERT INTO dbo.VisitRecord (VisitNo, ChartNo) VALUES (@p0, @p1);
                INSERT INTO dbo.MedOrder (OrderNo, VisitNo) VALUES (@p2, @p0);
                INSERT INTO dbo.MedCodeSet (ItemCode, FeeType) VALUES (@p4, @p5);
                INSERT INTO dbo.MedItem (ItemNo, OrderNo, ItemCode, BigType, InvNo, InvLoc, MedType, DrugDays, TotQty, PairNo, TreatStatus)
                VALUES (@p3, @p2, @p4, @p4, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                "V" + key, "CH" + key, "O" + key, "I" + key, "C" + key, (short)3, "N" + key, (short)5, 2, 7, 1.5m, "P" + key, treatStatus);
        }

        private static object Column(string table, string column, string keyColumn, string key)
        {
            // The table and column names are pasted into the SQL, so they must be the tests' own
            // literal names; only the key is bound. Row fails the test when no row matches.
            return HealthCare.Row("SELECT " + column + " FROM dbo." + table + " WHERE " + keyColumn + "=@p0", key)[0];
        }

        /// <summary>
        /// The session zone is UTC+14, so LOCALTIMESTAMP on the server differs from this machine's
        /// local clock by hours. GetNow must land between one second before and one minute after
        /// that reading to show it used the server's clock.
        /// </summary>
        [Fact]
        public void GetNowGivesTheServerClock()
        {
            // A session zone 14 hours ahead of UTC sets the server's clock apart from this one.
            Database server = new SqlDatabase(HealthCare.Connection + ";Timezone=Pacific/Kiritimati");
            // Read before GetNow, so a correct result is at or just after this reading.
            DateTime before = (DateTime)server.ExecuteScalar(server.GetSqlStringCommand("SELECT LOCALTIMESTAMP"));
            DateTime now = DataFactory.GetNow(server);
            Assert.InRange(now, before.AddSeconds(-1), before.AddMinutes(1));
        }

        [Fact]
        public void GetEmpNoGivesTheEmpNoElseTheCode()
        {
            // E2's EmpNo is a single blank and E9 has no row; in both cases GetEmpNo falls back to
            // the code it was given.
            HealthCare.Exec("INSERT INTO dbo.Employee (EmpCode, EmpNo) VALUES (@p0, @p1), (@p2, @p3)", "E1", "N001", "E2", " ");
            Assert.Equal("N001", DataFactory.GetEmpNo(Db, "E1"));
            Assert.Equal("E2", DataFactory.GetEmpNo(Db, "E2"));
            Assert.Equal("E9", DataFactory.GetEmpNo(Db, "E9"));
        }

        [Fact]
        public void GetTempDataByItemNoGivesAnInpatientsItem()
        {
            Item("T1");
            HealthCare.Exec(@"INSERT INTO dbo.InPatient (VisitNo, DepartNo, BedNo) VALUES (@p0, @p1, @p2);
                INSERT INTO dbo.V_Ward (DepartNo, DepartName) VALUES (@p1, @p3);
                INSERT INTO dbo.Bed (BedNo, RoomBed) VALUES (@p2, @p4)", "VT1", "WT1", "BT1", "Ward T1", "RT1");
            TempDataEntity data = DataFactory.GetTempDataByItemNo(Db, "IT1");
            // EBedNo is null because this visit has no Emergency row. FeeType 3 comes from
            // MedCodeSet, and WardName from V_Ward through InPatient.DepartNo.
            Assert.Equal(new object[] { "OT1", "IT1", "NT1", (short)5, (short)3, 2, 7, 1.5m, "PT1", "Ward T1", "WT1", "BT1", "RT1", null, "VT1", "CHT1" },
                new object[] { data.OrderNo, data.ItemNo, data.InvNo, data.InvLoc, data.FeeType, data.MedType, data.DrugDays, data.TotQty, data.PairNo,
                    data.WardName, data.Ward, data.BedNo, data.RoomBed, data.EBedNo, data.VisitNo, data.ChartNo });
        }

        [Fact]
        public void GetTempDataByItemNoTakesEmergencyBedsAndSkipsDeletedOrUnknownItems()
        {
            Item("T2");
            HealthCare.Exec(@"INSERT INTO dbo.Emergency (VisitNo, BedNo) VALUES (@p0, @p1);
                INSERT INTO dbo.Bed (BedNo, RoomBed) VALUES (@p1, @p2)", "VT2", "BT2", "RT2");
            TempDataEntity data = DataFactory.GetTempDataByItemNo(Db, "IT2");
            // An emergency visit fills EBedNo and ERoomBed from Bed and leaves BedNo null, the
            // reverse of the inpatient case.
            Assert.Equal(new[] { "BT2", "RT2", null }, new[] { data.EBedNo, data.ERoomBed, data.BedNo });

            Item("T3", "D");
            Assert.Null(DataFactory.GetTempDataByItemNo(Db, "IT3"));
            Assert.Null(DataFactory.GetTempDataByItemNo(Db, "IT9"));
            // A key containing an apostrophe must still reach the query intact and find its item.
            Item("O'Neil");
            Assert.Equal("IO'Neil", DataFactory.GetTempDataByItemNo(Db, "IO'Neil").ItemNo);
        }

        [Fact]
        public void GetDrugDataByItemNoTakesTheFeeTypeOfTheBigType()
        {
            Item("D1");
            Item("D2");
            // Only D1 gets a FeeTypeSet row for its BigType. Its fee type 9 is returned in place
            // of MedCodeSet's 3, and D2, having no such row, gives null.
            HealthCare.Exec("INSERT INTO dbo.FeeTypeSet (BigType, FeeType) VALUES (@p0, @p1)", "CD1", (short)9);
            Assert.Equal(9, DataFactory.GetDrugDataByItemNo(Db, "ID1").FeeType);
            Assert.Null(DataFactory.GetDrugDataByItemNo(Db, "ID2"));
        }

        [Fact]
        public void GetMedItemAndMedOrderFindActiveItemsAndKnownOrders()
        {
            Item("M1");
            Item("M2", "D");
            Assert.Equal("OM1", DataFactory.GetMedItemByItemNo(Db, "IM1").OrderNo);
            Assert.Equal("OM1", DataFactory.GetMedOrderByOrderNo(Db, "OM1").OrderNo);
            Assert.Null(DataFactory.GetMedItemByItemNo(Db, "IM2"));
            Assert.Null(DataFactory.GetMedOrderByOrderNo(Db, "OM9"));
        }

        [Fact]
        public void GetMedItemChargeListKeepsLinesNotDeletedAndForScThoseNotCharged()
        {
            // Lines a to e: IsDel null/0/1/0/null with ChargeNo null/"0"/null/"CN1"/blank. "NW"
            // drops only the deleted c; "SC" also drops d, whose ChargeNo is set.
            HealthCare.Exec(@"INSERT INTO dbo.MedItemCharge (ChargeID, ItemNo, IsDel, ChargeNo) VALUES
                (@p0, @p5, NULL, NULL), (@p1, @p5, @p6, @p7), (@p2, @p5, @p8, NULL), (@p3, @p5, @p6, @p9), (@p4, @p5, NULL, @p10)",
                "L1a", "L1b", "L1c", "L1d", "L1e", "IL1", 0, "0", 1, "CN1", " ");
            Assert.Equal(new[] { "L1a", "L1b", "L1e" },
                DataFactory.GetMedItemChargeListByItemNo(Db, "IL1", "SC").Select(n => n.ChargeID).OrderBy(n => n));
            Assert.Equal(new[] { "L1a", "L1b", "L1d", "L1e" },
                DataFactory.GetMedItemChargeListByItemNo(Db, "IL1", "NW").Select(n => n.ChargeID).OrderBy(n => n));
        }

        [Fact]
        public void GetSeqDrawsSuccessiveValues()
        {
            // Values are read as strings and parsed. Consecutive draws differ by one only if
            // nothing else draws from the sequence in between.
            long first = long.Parse(DataFactory.GetSeq(Db, "dbo.Seq_ChargeID"));
            Assert.Equal(first + 1, long.Parse(DataFactory.GetSeq(Db, "dbo.Seq_ChargeID")));
        }

        [Fact]
        public void SaveChargeDataWritesTheChargeAndMarksItemOrderAndListedLines()
        {
            Item("S1");
            // S1c already carries ChargeNo "OLD", so the "SC" lookup leaves it out. The Where also
            // excludes it, and the last assert checks that it stays untouched.
            HealthCare.Exec("INSERT INTO dbo.MedItemCharge (ChargeID, ItemNo, ChargeNo) VALUES (@p0, @p3, NULL), (@p1, @p3, NULL), (@p2, @p3, @p4)",
                "S1a", "S1b", "S1c", "IS1", "OLD");
            DataTemp temp = new DataTemp();
            temp.MedChargeEntity = new MedChargeEntity
            {
                ChargeID = "CS1", VisitNo = "VS1", SystemId = "OMP", MedType = 2, ExecDate = new DateTime(2026, 12, 1), ItemCode = "CS1",
                TotQty = 1.5m, TotDay = 3, IsCharge = 1, IsSelf = 0, FeeType = 3, OrigAmt = 12.5m, DiscountAmt = 0.5m, AddAmt = 1m,
                FeePayAmt = 13m, ChargeUser = "U1", ChargeTime = new DateTime(2026, 12, 1, 9, 30, 0), PayNo = "PAY1", Remark = "r",
                ChargeStatus = "1", UpdateUser = "U1", InvNo = "NS1", InvLoc = "5", PairNo = "PS1", Ward = "W1", RoomBed = "R1",
                ItemNo = "IS1", ChargNo = "NS1", PayNoType = 1
            };
            temp.MedItem = DataFactory.GetMedItemByItemNo(Db, "IS1");
            temp.MedItem.ChargeNo = "NS1";
            temp.MedItem.UpdateUser = "U1";
            // The Select is lazy: ChargeNo and IsCharge are set on the lines only as
            // SaveChargeData enumerates the list.
            temp.List = DataFactory.GetMedItemChargeListByItemNo(Db, "IS1", "SC").Where(n => n.ChargeID != "S1c")
                .Select(n => { n.ChargeNo = "NS1"; n.IsCharge = "1"; return n; });
            // Each Database call opens its own connection inside the scope. Complete lets the
            // writes commit; without it they are rolled back and the reads below find nothing.
            using (TransactionScope scope = new TransactionScope())
            {
                DataFactory.SaveChargeData(Db, temp.MedChargeEntity, temp.MedItem, temp.List);
                scope.Complete();
            }

            foreach (PropertyInfo property in typeof(MedChargeEntity).GetProperties())
            {
                object saved = Column("MedCharge", property.Name, "ChargeID", "CS1");
                // Each saved column is converted to the property's type before comparing, so, for
                // example, a stored InvLoc "5" and an int MedType both compare like for like.
                Assert.Equal(property.GetValue(temp.MedChargeEntity), Convert.ChangeType(saved, property.PropertyType));
            }
            // UpdateTime is set from the server clock during the save, not taken from the entity.
            Assert.InRange((DateTime)Column("MedCharge", "UpdateTime", "ChargeID", "CS1"), DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.Equal(new object[] { 1, "NS1", "U1" }, HealthCare.Row("SELECT IsCharge, ChargeNo, UpdateUser FROM dbo.MedItem WHERE ItemNo=@p0", "IS1"));
            Assert.Equal(1, Column("MedOrder", "ChargeFlag", "OrderNo", "OS1"));
            // S1b is updated from the list, including UpdateUserID from the item's UpdateUser. S1a
            // was in the list too but is not checked.
            Assert.Equal(new object[] { "NS1", 1, "U1" }, HealthCare.Row("SELECT ChargeNo, IsCharge, UpdateUserID FROM dbo.MedItemCharge WHERE ChargeID=@p0", "S1b"));
            Assert.Equal(new object[] { "OLD", DBNull.Value }, HealthCare.Row("SELECT ChargeNo, IsCharge FROM dbo.MedItemCharge WHERE ChargeID=@p0", "S1c"));
        }

        [Fact]
        public void DispensingIsWrittenOnTheOrderAndItsQueueRow()
        {
            Item("P1");
            HealthCare.Exec("INSERT INTO dbo.ExpandOutMedOrderQueue (OrderNo) VALUES (@p0)", "OP1");
            MedOrderEntity order = DataFactory.GetMedOrderByOrderNo(Db, "OP1");
            order.dispensingFlag = 1;
            order.dispensingTime = new DateTime(2026, 12, 2, 8, 0, 0);
            order.UpdateUser = "U2";
            DataFactory.UpdateMedOrderDispensing(Db, order);
            // The queue row takes this 8:05 time, while the order keeps its own 8:00
            // dispensingTime.
            DataFactory.UpdateExpandQueueDispensing(Db, order, new DateTime(2026, 12, 2, 8, 5, 0));

            Assert.Equal(new object[] { 1, order.dispensingTime, "U2" },
                HealthCare.Row("SELECT dispensingFlag, dispensingTime, UpdateUser FROM dbo.MedOrder WHERE OrderNo=@p0", "OP1"));
            Assert.Equal(new object[] { 1, new DateTime(2026, 12, 2, 8, 5, 0), "U2" },
                HealthCare.Row("SELECT DispensingFlag, DispensingTime, UpdateUser FROM dbo.ExpandOutMedOrderQueue WHERE OrderNo=@p0", "OP1"));
        }

        [Fact]
        public void UpdateExpandQueueDispensingRaisesNothingWithoutAQueueRowOrOnAFailure()
        {
            Item("P2");
            HealthCare.Exec("INSERT INTO dbo.ExpandOutMedOrderQueue (OrderNo) VALUES (@p0)", "OP3");
            // OP2 has no queue row; the call must return without raising anything.
            DataFactory.UpdateExpandQueueDispensing(Db, new MedOrderEntity { OrderNo = "OP2", dispensingFlag = 1 }, DateTime.Now);
            // OP3 gets a 30-character UpdateUser. The test expects no exception and DispensingFlag
            // still NULL, so the failed write leaves the row as it was.
            DataFactory.UpdateExpandQueueDispensing(Db, new MedOrderEntity { OrderNo = "OP3", dispensingFlag = 1, UpdateUser = new string('u', 30) }, DateTime.Now);
            Assert.Equal(DBNull.Value, Column("ExpandOutMedOrderQueue", "DispensingFlag", "OrderNo", "OP3"));
        }

        [Fact]
        public void SfUpdateMedItemWritesTheReviewAndTranCode2ForOnce()
        {
            Item("F1");
            DateTime verifyTime = new DateTime(2026, 12, 3, 10, 0, 0);
            // An approved review (VerifyFlag 1) with Usage "ONCE" should write all four review
            // fields and set TranCode to "2".
            DataFactory.SfUpdateMedItem(Db, new MedItemEntity
            {
                ItemNo = "IF1", Usage = "ONCE", VerifyFlag = 1, VerifyTime = verifyTime, VerifyDrNo = "DR1", VerifyResult = "ok"
            });
            Assert.Equal(new object[] { 1, verifyTime, "DR1", "ok", "2" },
                HealthCare.Row("SELECT VerifyFlag, VerifyTime, VerifyDrNo, VerifyResult, TranCode FROM dbo.MedItem WHERE ItemNo=@p0", "IF1"));
        }

        [Fact]
        public void SfUpdateMedItemWritesTranCode1ForOtherUsagesAndNoneWhenNotApproved()
        {
            Item("F2");
            Item("F3");
            HealthCare.Exec("UPDATE dbo.MedItem SET TranCode=@p1 WHERE ItemNo=@p0", "IF3", "9");
            // An approved review with a usage other than "ONCE" sets TranCode "1".
            DataFactory.SfUpdateMedItem(Db, new MedItemEntity { ItemNo = "IF2", Usage = "BID", VerifyFlag = 1 });
            // VerifyFlag 0 still writes VerifyDrNo, but the preset TranCode "9" must survive.
            DataFactory.SfUpdateMedItem(Db, new MedItemEntity { ItemNo = "IF3", Usage = "ONCE", VerifyFlag = 0, VerifyDrNo = "DR3" });
            Assert.Equal("1", Column("MedItem", "TranCode", "ItemNo", "IF2"));
            Assert.Equal(new object[] { 0, "DR3", "9" }, HealthCare.Row("SELECT VerifyFlag, VerifyDrNo, TranCode FROM dbo.MedItem WHERE ItemNo=@p0", "IF3"));
        }
    }
}
