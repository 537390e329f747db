/*
 * Extends IFieldObject with a player's job, currency counts, reward granting, interaction
 * messaging and item-nature binding.
 */
using Util;
using DataProperty;
using System.Collections.Generic;


namespace MasterServerLib
{
    public interface IPlayerChar : IFieldObject
    {

        string JobID { get; }

        int GetDiamond();
        int GetGold();
        /// <summary>
        /// Rewards go in and come out as lists of int arrays; infoType defaults to 1 and
        /// isSendEmail to true.
        /// </summary>
        System.Collections.Generic.List<int[]> AddRewards(System.Collections.Generic.List<int[]> rewards,
            int infoType = 1,
            bool isSendEmail = true);
        
        void Interact(IFieldObject sender, string message, string argString, int argInt = 0, float argFloat = 0f);
        void Interact(string message, string argString = "", int argInt = 0, float argFloat = 0f);
        void InteractResponser(string instance_name, string funcName, IFieldObject responser);

        void BindPcItemNatures();
        DataList PlayerProperty { get; }

    }
}
