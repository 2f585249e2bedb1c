/*
 * Holds a charge record, its medical item and its charge lines together, matching the three inputs
 * that DataFactory.SaveChargeData takes.
 */
using System.Collections.Generic;

using IxviTra.Adapter.ReceiveToSIModel;
namespace IxviTra.Adapter.BizComponent.OMP
{
    internal class DataTemp
    {
        private MedChargeEntity _MedChargeEntity;

        public MedChargeEntity MedChargeEntity
        {
            get { return _MedChargeEntity; }
            set { _MedChargeEntity = value; }
        }
        private MedItemEntity _MedItem;
       
        public MedItemEntity MedItem
        {
            get { return _MedItem; }
            set { _MedItem = value; }
        }

        /// <summary>
        /// The charge lines are kept as given; nothing here copies or filters them.
        /// </summary>
        private IEnumerable<MedItemChargeEntity> _List;

        public IEnumerable<MedItemChargeEntity> List
        {
            get { return _List; }
            set { _List = value; }
        }

    }
}
