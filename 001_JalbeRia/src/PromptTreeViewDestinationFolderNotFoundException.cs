/*
 * Defines an Exception subtype whose only constructor takes no arguments, so it carries no extra
 * data.
 */
using System;

namespace JalbeRia
{
	public class PromptTreeViewDestinationFolderNotFoundException: Exception
	{
		public PromptTreeViewDestinationFolderNotFoundException() { }
	}
}
