// Stand-in for the game server: an object a skill puts on the field, bound from its derive data.
// The real server is not rebuilt here.
using DataProperty;
using MasterServerLib;
using Util;

namespace GameServer
{
    public class Derive : FieldObject, IDerive
    {
        private readonly IFieldObject owner;

        public Derive(Data deriveData, IFieldObject owner, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
            : base(TYPE.OWNER_OBJECT, deriveData, levelLast)
        {
            this.owner = owner;
            Target = target;
            Skill = skill;
            LevelFirst = levelFirst;
            LevelLast = levelLast;
            Ratio = ratio;
        }

        public override IFieldObject Owner { get { return owner; } }
        public ISkill Skill { get; private set; }
        public int LevelFirst { get; private set; }
        public int LevelLast { get; private set; }
        public double Ratio { get; private set; }
        public Data DeriveDate { get { return Data; } }
        public IFieldObject Target { get; private set; }

        public override void BindStat()
        {
            IntegrationManager.SCP_DERIVE_BIND_STAT(this);
        }
    }
}
