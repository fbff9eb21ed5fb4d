namespace ReportViewerConfig {
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// ZoomLevels holds 8 factors ordered from smallest to largest, while Labels holds 12 entries.
	/// Code that pairs the two by index must account for the difference in length.
	/// </summary>
	class ViewerSettings {

		/// <summary>
		/// 缩放值，用于滚轮与最大最小比例的计算
		/// </summary>
		public static readonly float[] ZoomLevels = new float[] { .25F, .5F, .75F, 1, 1.5F, 2, 4, 8, };

		/// <summary>
		/// 缩放值的文本表示，用于工具带的组合框
		/// </summary>
		public static readonly string[] Labels = new string[]{
			MemoryPatching.MemoryPatcher.DecryptString(3302),
			MemoryPatching.MemoryPatcher.DecryptString(3328),
			MemoryPatching.MemoryPatcher.DecryptString(3348),
			MemoryPatching.MemoryPatcher.DecryptString(3370),
			MemoryPatching.MemoryPatcher.DecryptString(3382),
			MemoryPatching.MemoryPatcher.DecryptString(3394),
			MemoryPatching.MemoryPatcher.DecryptString(3406),
			MemoryPatching.MemoryPatcher.DecryptString(3418),
			MemoryPatching.MemoryPatcher.DecryptString(3430),
			MemoryPatching.MemoryPatcher.DecryptString(3442),
			MemoryPatching.MemoryPatcher.DecryptString(3452),
			MemoryPatching.MemoryPatcher.DecryptString(3462),
		};
	}
}
