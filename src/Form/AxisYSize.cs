/*
 * Picks a value range (Maximum and a negative Minimum a quarter of its size) for a rated flow rate
 * from a fixed table. get scans the table in order and returns the first range whose maximum,
 * divided by the 1.25 margin, is still above the rating.
 */
namespace FWOperator.Form {
	public class AxisYSize {
		// Margin ratio applied to each range's maximum before comparing it with the rated flow rate
		private static readonly decimal THRESHOLD_RATE = 1.25m;

		public decimal Maximum { get; set; }
		public decimal Minimum { get; set; }

		/// <summary>
		/// Keep this table sorted by ascending Maximum, because get returns the first match rather
		/// than the tightest one.
		/// </summary>
		private static AxisYSize[] sizeSet = new AxisYSize[]
		{
			new AxisYSize() { Maximum = 4.0m, Minimum = -1.0m },
			new AxisYSize() { Maximum = 8.0m, Minimum = -2.0m },
			new AxisYSize() { Maximum = 20.0m, Minimum = -5.0m },
			new AxisYSize() { Maximum = 40.0m, Minimum = -10.0m },
			new AxisYSize() { Maximum = 80.0m, Minimum = -20.0m },
			new AxisYSize() { Maximum = 100.0m, Minimum = -25.0m },
			new AxisYSize() { Maximum = 200.0m, Minimum = -50.0m },
			new AxisYSize() { Maximum = 400.0m, Minimum = -100.0m },
			new AxisYSize() { Maximum = 800.0m, Minimum = -200.0m },
			new AxisYSize() { Maximum = 1000.0m, Minimum = -250.0m },
			new AxisYSize() { Maximum = 2000.0m, Minimum = -500.0m },
			new AxisYSize() { Maximum = 4000.0m, Minimum = -1000.0m },
			new AxisYSize() { Maximum = 8000.0m, Minimum = -2000.0m },
			new AxisYSize() { Maximum = 10000.0m, Minimum = -2500.0m },
			new AxisYSize() { Maximum = 20000.0m, Minimum = -5000.0m },
		};

		/// <summary>
		/// Returns the AxisYSize object based on the rated flow rate.
		/// </summary>
		public static AxisYSize get(decimal ratingFlowrate) {
			AxisYSize axisYSize = null;

			for(int i = 0; i < sizeSet.Length; i++) {
				// Strict less-than: a rating of 5 fails 4/1.25 = 3.2 and passes 8/1.25 = 6.4,
				// giving 8 and -2. A rating of exactly 3.2 also moves up to the 8 range.
				if(ratingFlowrate < sizeSet[i].Maximum / THRESHOLD_RATE) {
					axisYSize = sizeSet[i];
					break;
				}
			}

			// Returns null when the rating is 16000 or more (20000/1.25), so callers must handle a
			// missing range.
			return axisYSize;
		}
	}
}
