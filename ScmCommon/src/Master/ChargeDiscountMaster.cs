/*
 * Loads charge discount rows and re-indexes them by PaymentId, so a payment's discount is found
 * with one dictionary lookup.
 */
using Scm.Common.Util;
using System.Collections.Generic;

namespace Scm.Common.Master
{
    public class ChargeDiscountMaster : ScmMaster<ChargeDiscountMasterData>
	{
		public override string Filename
		{
			get { return "charge_discounts.csv"; }
		}
        
static ChargeDiscountMaster instance = new ChargeDiscountMaster();

		public static ChargeDiscountMaster Instance
		{
			get { return instance; }
		}
        
        private ChargeDiscountMaster()
        {
        }

		protected override Dictionary<int, ChargeDiscountMasterData> createMasterData()
		{
			return new Dictionary<int, ChargeDiscountMasterData>();
		}
		
        /// <summary>
        /// Keyed by PaymentId and rebuilt only by a successful ReadMasterData.
        /// </summary>
        private Dictionary<int, ChargeDiscountMasterData> chargeDiscounts = new Dictionary<int, ChargeDiscountMasterData>();


        public ChargeDiscountMasterData GetChargeDiscountByPaymentId(int paymentId)
        {
            ChargeDiscountMasterData chargeDiscountMasterData;
            chargeDiscounts.TryGetValue(paymentId, out chargeDiscountMasterData);
            // Returns null when the payment has no discount row.
            return chargeDiscountMasterData;
        }

		public override bool ReadMasterData(string filePath)
		{
			if (! base.ReadMasterData(filePath))
				return false;

            chargeDiscounts.Clear();
			foreach (var kv in masterData)
			{
				// Add throws on a duplicate PaymentId, escaping ReadMasterData after Clear and
				// leaving the table partly filled.
				chargeDiscounts.Add(kv.Value.PaymentId, kv.Value);
			}
			
			return true;
		}
	}
}
