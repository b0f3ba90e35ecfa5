/*
 * A graph node is defined only by the list of nodes next to it.
 */
using System.Collections.Generic;

namespace LittleEmpire2.Base.Algorithms
{
	public interface INode
	{
		List<INode> Neighbors
		{
			get;
		}
	}
}
