/*
 * Converts one CSV data row into per-point values in pointValue, using the point definitions in
 * _pointDataTable. For each point, it finds the CSV column whose name is the point id and writes
 * the value to the slot given by ConstDBData.PointIndex. PULSE points store the change since the
 * previous reading kept in _beforeValue, so calls must come in time order. Other numeric types
 * store the reading itself, rounded when the point defines decimal places.
 */
using System.Data;

namespace EdgeApp
{
	public partial class Collection
	{
		private bool CreatCollectionDataEcoServer(System.Data.DataRow csvDataRow, ref double?[] pointValue, bool secondTimeFlag, System.TimeSpan CreateTime)
		{
			try
			{
				var index = 0;
				foreach (System.Data.DataRow item in _pointDataTable.Rows)
				{
					var id = System.Convert.ToInt32(item.Field<long>("point_id"));
					index = 0;
					// A linear scan over the columns. If nothing matches, index ends equal to the
					// column count.
					while (index < csvDataRow.Table.Columns.Count)
					{
						if (id.ToString().Equals(csvDataRow.Table.Columns[index].ColumnName))
						{
							break;
						}

						index++;
					}

					// Points with no matching CSV column are skipped, and their pointValue slots
					// keep whatever they already held.
					if (index < csvDataRow.Table.Columns.Count)
					{
						var pointType = (ConstDBData.PointType)System.Enum.ToObject(typeof(ConstDBData.PointType), System.Convert.ToInt32(item.Field<long>("point_type")));
						var decimalPoint = 0;
						var flag = false;
						// A null decimal_point turns into an empty string here, so flag stays
						// false and the value is not rounded.
						if (!string.IsNullOrEmpty(item.Field<long?>("decimal_point").ToString()))
						{
							decimalPoint = int.Parse(item.Field<long>("decimal_point").ToString());
							flag = true;
						}

						var pointAccessOrder = ConstDBData.PointIndex[id];

						double value = 0, before = 0, result = 0;

						switch (pointType)
						{
							case ConstDBData.PointType.PULSE:
								if (double.TryParse(csvDataRow.Field<string>(index), out value))
								{
									var dt = new System.Data.DataTable();
									// With no usable previous reading, no delta is written, but
									// the current value still becomes the baseline below.
									if (double.TryParse(_beforeValue[id].ToString(), out before))
									{
										if (before <= value)
										{
											var s = System.FormattableString.Invariant($"(1.0)*{value}-{before}");
											result = double.Parse(dt.Compute(s, "").ToString());
										}
										else
										{
											// Handles counter rollover. For example, before 9998
											// and value 3 give 4 digits, so 9999+1+3-9998 = 5.
											var beforeLength = System.Math.Truncate(System.Math.Abs(before)).ToString().Length;
											var number = System.Convert.ToDouble("9".PadRight(beforeLength, '9'));
											var s = System.FormattableString.Invariant($"(1.0)*{number}+1+{value}-{before}");
											result = double.Parse(dt.Compute(s, "").ToString());
										}

										if (flag)
										{
											result = DoubleRound(result, decimalPoint);
										}

										pointValue[pointAccessOrder] = CheckOverFlow(result);
									}

									_beforeValue[id] = value;
								}
								else
								{
									pointValue[pointAccessOrder] = null;
								}

								break;

							case ConstDBData.PointType.ANALOG:
							case ConstDBData.PointType.POWER:
							case ConstDBData.PointType.CONTACT:
							case ConstDBData.PointType.DEMAND:
								if (double.TryParse(csvDataRow.Field<string>(index), out value))
								{
									if (flag)
									{
										result = DoubleRound(value, decimalPoint);
									}
									else
									{
										result = value;
									}

									pointValue[pointAccessOrder] = CheckOverFlow(result);
								}
								else
								{
									pointValue[pointAccessOrder] = null;
								}

								break;

							case ConstDBData.PointType.DEMAND_15:
							case ConstDBData.PointType.DEMAND_30:
								// Demand-period points are written only on a second pass or when
								// CreateTime is non-zero. Otherwise their slot is left untouched.
								if (secondTimeFlag || CreateTime != new System.TimeSpan(0, 0, 0))
								{
									if (double.TryParse(csvDataRow.Field<string>(index), out value))
									{
										if (flag)
										{
											result = DoubleRound(value, decimalPoint);
										}
										else
										{
											result = value;
										}

										pointValue[pointAccessOrder] = CheckOverFlow(result);
									}
									else
									{
										pointValue[pointAccessOrder] = null;
									}
								}

								break;

							default:
								break;
						}
					}
				}

				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
