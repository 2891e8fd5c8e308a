/*
 * Exception type for errors raised during training.
 */
using System;

namespace Anops.Training
{
  internal class TrainingException : Exception
  {
    public TrainingException()
    {
    }

    public TrainingException(String message)
      : base(message)
    {
    }
  }
}
