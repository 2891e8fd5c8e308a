using System;
using Anops.Training.Styles;
using Anops.Training;

namespace Anops.Storage
{
    /// <summary>
    /// Кэширует данные отдельной тренировки.
    /// </summary>
    /// <remarks>
    /// Данный класс не является потокобезопасным. Если необходимо работать с ним из нескольких параллельных
    /// потоков, необходимо самостоятельно реализовать поддержку многопоточности.
    /// </remarks>
    internal class SituationBuilder
    {
        /// <summary>
        /// Получает тренировочную ситуацию - кэшируемый объект.
        /// </summary>
        public readonly TrainingSituation Situation;
        /// <summary>
        /// Получает интерфейс стиля тренировок.
        /// </summary>
        public readonly ITrainerStyle Style;

        /// <summary>
        /// Инициализирует новый экземпляр класса.
        /// </summary>
        /// <param name="situation">Кэшируемый объект - тренировочная ситуация.</param>
        /// <param name="style">Интерфейс стиля тренировок, соответствующий кэшируемому объекту.</param>
        public SituationBuilder(TrainingSituation situation, ITrainerStyle style)
        {
            // Situation and style are kept as a pair, and every Insert goes through this same
            // style for this same situation.
            Situation = situation;
            Style = style;
        }

        /// <summary>
        /// Добавляет информацию о касании в тренировочную ситуацию до сохранения значений в базе данных.
        /// </summary>
        /// <param name="timestamp">Значение времени касания.</param>
        /// <param name="angleX">Угол X, когда было произведено касание.</param>
        /// <param name="angleY">Угол Y, когда было произведено касание.</param>
        /// <param name="reactionTime">Время реакции.</param> 
        /// <param name="contrast">Контрастность объекта.</param>
        /// <param name="size">Размер объекта.</param>
        /// <param name="shape">Форма объекта.</param>
        /// <param name="recognizedShape">Форма опознанного объекта.</param>
        public void Insert(DateTime timestamp, double angleX, double angleY, int reactionTime, 
            double contrast, double size, string shape, string recognizedShape)
        {
            // Contrast and size are narrowed from double to float here, so precision beyond float
            // is lost before the point reaches the style.
            var point = new TrainingPoint(timestamp, angleX, angleY, reactionTime, 
                (float)contrast, (float)size, shape, recognizedShape);
            // The point is handed to the style rather than added to the situation directly, so the
            // style decides how the situation records it; nothing is written to the database here.
            Style.InsertPoint(Situation, point);
        }
    }
}
