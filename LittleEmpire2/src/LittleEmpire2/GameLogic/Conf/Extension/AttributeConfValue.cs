/*
 * Pairs an attribute config message with a numeric value; both stay settable after construction.
 */
using config;
using LittleEmpire2.GameLogic;

namespace LittleEmpire2.GameLogic.Conf.Extension
{
	public  class AttributeConfValue
	{
	    public AttributeConfValue(PBAttributeConf conf,double value)
	    {
            this.Conf = conf;
            this.Value = value;
	    }

        public PBAttributeConf Conf { get; set; }

        public double Value { get; set; }

	}
}
