/*
 * Holds one device's settings as a plain data object: a code, level and priority, start and end
 * tick counts, a width and height, an X and Y offset, and an enabled flag. Every property reads
 * and writes its backing field directly, with no validation.
 */
using System;

namespace DeviceModels
{
	/// <summary>
	/// Runtime serializers that honour this attribute write the private fields below, so renaming
	/// or retyping them can stop previously saved data from loading.
	/// </summary>
	[Serializable]
	internal class DeviceRecord
	{
		public int Code
		{
			get { return this.code; }
			set { this.code = value; }
		}

		public int Level
		{
			get { return this.level; }
			set { this.level = value; }
		}

		public int Priority
		{
			get { return this.priority; }
			set { this.priority = value; }
		}

		/// <summary>
		/// The setter does not compare this value with EndTicks.
		/// </summary>
		public ulong StartTicks
		{
			get { return this.startTicks; }
			set { this.startTicks = value; }
		}

		public ulong EndTicks
		{
			get { return this.endTicks; }
			set { this.endTicks = value; }
		}

		public int Width
		{
			get { return this.width; }
			set { this.width = value; }
		}

		public int Height
		{
			get { return this.height; }
			set { this.height = value; }
		}

		public int OffsetX
		{
			get { return this.offsetX; }
			set { this.offsetX = value; }
		}

		public int OffsetY
		{
			get { return this.offsetY; }
			set { this.offsetY = value; }
		}

		public bool IsEnabled
		{
			get { return this.isEnabled; }
			set { this.isEnabled = value; }
		}

		private int code;

		private int level;

		private int priority;

		private ulong endTicks;

		private ulong startTicks;

		private int width;

		private int height;

		private int offsetX;

		private int offsetY;

		private bool isEnabled;
	}
}
