/*
 * Adds a synchro percentage to a base stat and rounds the bonus up: base 1100 with synchro 5 gives
 * 1100 + ceil(55.0) = 1155.
 */
using System;

namespace Scm.Common.Fusion
{
    public class SynchroFusion
    {
        public SynchroFusion()
        {
        }

        public int CalculateSynchroBonus(int baseParameter, int synchro)
        {
            //小数点以下が出た場合を考え実数計算。
            decimal rate = synchro * 0.01m;
            return (int)Math.Ceiling(baseParameter * rate);
        }
        public int GetSynchroParameter(int baseParameter, int synchro)
        {
            return baseParameter + CalculateSynchroBonus(baseParameter, synchro);
        }
    }
}
