/*
 * Declares buff lifecycle callbacks: first, apply by name, update with elapsed time, removal and
 * keep-time reset.
 */
using Util;

namespace MasterServerLib.Interface
{
    public interface IBuffWrapper
    {
        void onUpdate(float deltaTime);
        void onRemove();
        void onFirst();
        void onApply(string name);
        void ResetKeepTime();
    }
}
