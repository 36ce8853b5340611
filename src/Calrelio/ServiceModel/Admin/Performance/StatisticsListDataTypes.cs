/*
 * Names the columns of gaming-minutes and request statistics lists. Each metric (count, total,
 * average, standard deviation) sits directly before its moving-average twin. The gaming enum adds
 * ApplicationId and Title at the start and ProductVersion at the end.
 */
namespace Calrelio.ServiceModel.Admin.Performance
{
	public enum GamingMinutesStatisticsListDataType
	{
		ApplicationId = 0,
		Title = 1,
		Count = 2,
		MovingAverageCount = 3,
		TotalMinutes = 4,
		MovingAverageTotalMinutes = 5,
		AverageMinutes = 6,
		MovingAverageAverageMinutes = 7,
		StandardDeviationMinutes = 8,
		MovingAverageStandardDeviationMinutes = 9,
		ProductVersion = 10,
	}

	public enum RequestStatisticsListDataType
	{
		Path = 0,
		Count = 1,
		MovingAverageCount = 2,
		TotalMilliseconds = 3,
		MovingAverageTotalMilliseconds = 4,
		AverageMilliseconds = 5,
		MovingAverageAverageMilliseconds = 6,
		StandardDeviationMilliseconds = 7,
		MovingAverageStandardDeviationMilliseconds = 8,
	}
}
