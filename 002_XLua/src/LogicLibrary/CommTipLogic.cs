/*
 * Declares CommTipLogic, a class with no members or behavior.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;

namespace LogicLibrary
{
    public class CommTipLogic
    {
    }

}
