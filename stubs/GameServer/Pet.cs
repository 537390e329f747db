// Stand-in for the game server: a player's pet, bound from its pet data. The real server is not
// rebuilt here.
using DataProperty;
using MasterServerLib;
using Util;

namespace GameServer
{
    public class Pet : FieldObject, IPet
    {
        private readonly IFieldObject owner;
        private readonly int percentage;

        public Pet(IFieldObject owner, Data petData, int level, int percentage)
            : base(TYPE.OWNER_OBJECT, petData, level)
        {
            this.owner = owner;
            this.percentage = percentage;
        }

        public override IFieldObject Owner { get { return owner; } }
        public bool IsDead { get; set; }
        public Data PetData { get { return Data; } }

        public override void BindStat()
        {
            Nature = IntegrationManager.SCP_PET_BIND_STAT(PetData, Level, percentage);
        }

        public override void Update(float deltaTime)
        {
            base.Update(deltaTime);
            IntegrationManager.SCP_PET_TICK(this, deltaTime);
        }
    }
}
