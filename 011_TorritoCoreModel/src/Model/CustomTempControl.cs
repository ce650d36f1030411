/*
 * Mutable temperature control entry; the parameterless constructor leaves Id as Guid.Empty, while
 * the other assigns a fresh random Guid.
 */
using System;

namespace Torrito.Core.Model.Model
{
	public class CustomTempControl
	{
		public CustomTempControl ()
		{
		}

		public CustomTempControl (string text, int level, int time)
		{
			Id = Guid.NewGuid ();
			Text = text;
			Level = level;
			Time = time;
		}

		public Guid Id { get; set; }
		public int Level { get; set; }
		public string Text { get; set; }
		public int Time { get; set; }
	}
}
