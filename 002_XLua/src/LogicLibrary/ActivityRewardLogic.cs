/*
 * Declares ActivityRewardLogic, a class with no state whose only member is an empty parameterless
 * constructor.
 */
using InterMsg;
using AllaNor; 
using UnityEngine;

namespace LogicLibrary
{
    public class ActivityRewardLogic
    {
        public ActivityRewardLogic()
        {

        }
    } 



}
