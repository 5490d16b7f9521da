/*
 * Declares an empty class with no members or logic at all.
 */
using AllaNor;
using UnityEngine;

namespace LogicLibrary
{
    class ZuDuiItemLogic
    {
    }
}
