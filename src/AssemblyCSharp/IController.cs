/*
 * A contract for objects that accept a MOVE direction through ControllerMove.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public interface IController 
	{
		void ControllerMove(MOVE mMove);
	}
}
