/*
 * Defines another data-free Exception subtype, so callers can tell it apart from other exceptions
 * only by its type.
 */
using System;

namespace JalbeRia
{
	public class PromptTreeViewDestinationFolderSameAsSourceFolderException: Exception
	{
		public PromptTreeViewDestinationFolderSameAsSourceFolderException() { }
	}
}
