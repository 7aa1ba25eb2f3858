/*
 * Does nothing on begin or cancel, and never calls DoFinish itself; each update only returns the
 * elapsed time.
 */
using UnityEngine;

namespace WELLANO
{
    internal class RUOPFatalError : OperationBase
    {
        public RUOPFatalError()
        {
        }

        public override void OnBegin()
        {
        }

        public override float OnUpdate(float deltaTime)
        {
            return deltaTime;
        }
        public override void OnCancel()
        {
        }

    }
}
