/*
 * Hands out new BaseSheduleEdit controls through one factory object, which is created the first
 * time Instance is read and reused after that.
 */
namespace SOSLibrary.TaskSheduler
{
    /// <summary>
    /// Builds the schedule editor.
    /// </summary>
    public class ScheduleFactory
    {
        private static ScheduleFactory instance;
        private ScheduleFactory() { }

        public BaseSheduleEdit CreateSheduleEdit()
        {
            return new BaseSheduleEdit();
        }

        public static ScheduleFactory Instance
        {
            get { return instance ?? (instance = new ScheduleFactory()); }
        }
    }
}
