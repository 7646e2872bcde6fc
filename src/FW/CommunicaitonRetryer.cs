/*
 * Runs a Modbus communication delegate repeatedly until it completes without a Modbus data-link or
 * application exception, waiting 25 ms between failed attempts. The exception from the final
 * attempt is rethrown, and any other exception type escapes on the first attempt without a retry.
 * One overload is for actions and the other returns the delegate's result.
 */
using System;
using System.Threading;
using ModbusMaster;

namespace FWOperator.FW
{
    static class CommunicaitonRetryer
    {
        const int DEFAULT_MAX_RETRY_COUNT = 10;

        public static void TryCommunicationUntilSuccess(Action action, int maxRetry = DEFAULT_MAX_RETRY_COUNT)
        {
            for (int i = 0; i < maxRetry; i++)
            {
                try
                {
                    action();
                    // Leaving the loop here skips the 25 ms wait after a successful call.
                    break;
                }
                catch (ModbusDataLinkException ex)
                {
                    // Only the last attempt rethrows; with the default of 10, that is when i is 9.
                    if (i == maxRetry - 1)
                    {
                        throw ex;
                    }
                    else
                    {
                        // 最後以外で、例外を捕捉した場合は、Wait後、Retry
                    }
                }
                catch (ModbusApplicationException ex)
                {
                    if (i == maxRetry - 1)
                    {
                        throw ex;
                    }
                    else
                    {
                        // 最後以外で、例外を捕捉した場合は、Wait後、Retry
                    }
                }

                // Reached only after a caught exception on an attempt that was not the last one.
                Thread.Sleep(25);
                continue;
            }
        }

        public static T TryCommunicationUntilSuccess<T>(Func<T> func, int maxRetry = DEFAULT_MAX_RETRY_COUNT)
        {
            for (int i = 0; i < maxRetry; i++)
            {
                try
                {
                    return func();
                }
                catch (ModbusDataLinkException ex)
                {
                    if (i == maxRetry - 1)
                    {
                        throw ex;
                    }
                    else
                    {
                        // 最後以外で、例外を捕捉した場合は、Wait後、Retry
                    }
                }
                catch (ModbusApplicationException ex)
                {
                    if (i == maxRetry - 1)
                    {
                        throw ex;
                    }
                    else
                    {
                        // 最後以外で、例外を捕捉した場合は、Wait後、Retry
                    }
                }

                Thread.Sleep(25);
                continue;
            }
            // Reached only when maxRetry is zero or negative, because every pass through the loop
            // either returns or throws on its last attempt.
            throw new ModbusApplicationException();
        }
    }
}
