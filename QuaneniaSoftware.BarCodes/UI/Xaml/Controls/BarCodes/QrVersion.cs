using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Identifies a specific QR version (and subsequent dimensions in modules squared).
	/// </summary>
	public enum QrVersion {

		/// <summary>
		/// Version 1 (21 x 21 modules).
		/// </summary>
		Version1 = 0,

		/// <summary>
		/// Version 2 (25 x 25 modules).
		/// </summary>
		Version2 = 1,

		/// <summary>
		/// Version 3 (29 x 29 modules).
		/// </summary>
		Version3 = 2,

		/// <summary>
		/// Version 4 (33 x 33 modules).
		/// </summary>
		Version4 = 3,

		/// <summary>
		/// Version 5 (37 x 37 modules).
		/// </summary>
		Version5 = 4,

		/// <summary>
		/// Version 6 (41 x 41 modules).
		/// </summary>
		Version6 = 5,

		/// <summary>
		/// Version 7 (45 x 45 modules).
		/// </summary>
		Version7 = 6,

		/// <summary>
		/// Version 8 (49 x 49 modules).
		/// </summary>
		Version8 = 7,

		/// <summary>
		/// Version 9 (53 x 53 modules).
		/// </summary>
		Version9 = 8,

		/// <summary>
		/// Version 10 (57 x 57 modules).
		/// </summary>
		Version10 = 9,

		/// <summary>
		/// Version 11 (61 x 61 modules).
		/// </summary>
		Version11 = 10,

		/// <summary>
		/// Version 12 (65 x 65 modules).
		/// </summary>
		Version12 = 11,

		/// <summary>
		/// Version 13 (69 x 69 modules).
		/// </summary>
		Version13 = 12,

		/// <summary>
		/// Version 14 (73 x 73 modules).
		/// </summary>
		Version14 = 13,

		/// <summary>
		/// Version 15 (77 x 77 modules).
		/// </summary>
		Version15 = 14,

		/// <summary>
		/// Version 16 (81 x 81 modules).
		/// </summary>
		Version16 = 15,

		/// <summary>
		/// Version 17 (85 x 85 modules).
		/// </summary>
		Version17 = 16,

		/// <summary>
		/// Version 18 (89 x 89 modules).
		/// </summary>
		Version18 = 17,

		/// <summary>
		/// Version 19 (93 x 93 modules).
		/// </summary>
		Version19 = 18,

		/// <summary>
		/// Version 20 (97 x 97 modules).
		/// </summary>
		Version20 = 19,

		/// <summary>
		/// Version 21 (101 x 101 modules).
		/// </summary>
		Version21 = 20,

		/// <summary>
		/// Version 22 (105 x 105 modules).
		/// </summary>
		Version22 = 21,

		/// <summary>
		/// Version 23 (109 x 109 modules).
		/// </summary>
		Version23 = 22,

		/// <summary>
		/// Version 24 (113 x 113 modules).
		/// </summary>
		Version24 = 23,

		/// <summary>
		/// Version 25 (117 x 117 modules).
		/// </summary>
		Version25 = 24,

		/// <summary>
		/// Version 26 (121 x 121 modules).
		/// </summary>
		Version26 = 25,

		/// <summary>
		/// Version 27 (125 x 125 modules).
		/// </summary>
		Version27 = 26,

		/// <summary>
		/// Version 28 (129 x 129 modules).
		/// </summary>
		Version28 = 27,

		/// <summary>
		/// Version 29 (133 x 133 modules).
		/// </summary>
		Version29 = 28,

		/// <summary>
		/// Version 30 (137 x 137 modules).
		/// </summary>
		Version30 = 29,

		/// <summary>
		/// Version 31 (141 x 141 modules).
		/// </summary>
		Version31 = 30,

		/// <summary>
		/// Version 32 (145 x 145 modules).
		/// </summary>
		Version32 = 31,

		/// <summary>
		/// Version 33 (149 x 149 modules).
		/// </summary>
		Version33 = 32,

		/// <summary>
		/// Version 34 (153 x 153 modules).
		/// </summary>
		Version34 = 33,

		/// <summary>
		/// Version 35 (157 x 157 modules).
		/// </summary>
		Version35 = 34,

		/// <summary>
		/// Version 36 (161 x 161 modules).
		/// </summary>
		Version36 = 35,

		/// <summary>
		/// Version 37 (165 x 165 modules).
		/// </summary>
		Version37 = 36,

		/// <summary>
		/// Version 38 (169 x 169 modules).
		/// </summary>
		Version38 = 37,

		/// <summary>
		/// Version 39 (173 x 173 modules).
		/// </summary>
		Version39 = 38,

		/// <summary>
		/// Version 40 (177 x 177 modules).
		/// </summary>
		Version40 = 39

	}

}
