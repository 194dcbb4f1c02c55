/*
 * Exception type with only a parameterless constructor and no extra data.
 */
using LibCoreUtils;
using System;

namespace DrateZo.Pages.AppModule
{
	class OptionNotExistException : Exception
	{
		public OptionNotExistException()
		{

		}
	}
}
