/*
 * Runs a check as a line protocol over the console. Run reads Base64-encoded JSON lines from
 * standard input, calls the subclass's Execute and, if asked, SelfHealing, then writes one
 * Base64-encoded JSON line to standard output and returns 0 or -1. A failure at any stage is
 * turned into output by the subclass's ConvertException methods, so the caller still gets a line
 * it can parse. The four-parameter class is the full contract. The two-parameter class fills in
 * self-healing with a stub.
 */
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Enums;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace RMM.Checks.Shared
{
    public abstract class CheckHelper<TCheckInput, TCheckOutput> : CheckHelper<TCheckInput, TCheckOutput, object, object>
    {
        /// <summary>
        /// This is reached only when the input flag asks for self-healing. A check built on this
        /// class then gets SelfHealingResult.Error and an empty object as its self-healing result.
        /// </summary>
        public override Task<(SelfHealingResult, object)> SelfHealing(object input)
        {
            return Task.FromResult((SelfHealingResult.Error, new object()));
        }

        public override object ConvertExceptionToSelfHealingOutput(Exception exception)
        {
            return new object();
        }
    }

    public abstract class CheckHelper<TCheckInput, TCheckOutput, TSelfHealingInput, TSelfHealingOutput>
    {
        public abstract Task<(CheckResult, TCheckOutput)> Execute(TCheckInput input);

        public abstract TCheckOutput ConvertExceptionToCheckOutput(Exception exception);

        public abstract Task<(SelfHealingResult, TSelfHealingOutput)> SelfHealing(TSelfHealingInput input);

        public abstract TSelfHealingOutput ConvertExceptionToSelfHealingOutput(Exception exception);

        /// <summary>
        /// Returns 0 when a result was written on the normal path and -1 when a stage threw and a
        /// fallback line was written instead.
        /// </summary>
        internal async Task<int> Run(string[] args)
        {
            bool bSelfHealing = false;
            TSelfHealingInput selfHealingInput = default;
            TCheckInput convertedInput = default;

            try
            {
                // All three reads take lines from the same stream in sequence, so the caller must
                // send the check input, then the flag, then the self-healing input, and the last
                // only when the flag is true.
                convertedInput = await ReadInput<TCheckInput>();
                bSelfHealing = await ReadInput<bool>();
                if (bSelfHealing)
                {
                    selfHealingInput = await ReadInput<TSelfHealingInput>();
                }
            }
            catch (Exception e)
            {
                // A bad line lands here: text that is not Base64, JSON that does not fit the type,
                // or end of input, where ReadLine yields null and the decoder throws. The check
                // never runs, and the error is written in the check's output shape.
                TCheckOutput convertedOutput = ConvertExceptionToCheckOutput(e);
                await WriteOutput(convertedOutput);
                return -1;
            }

            CheckResult checkResult;
            TCheckOutput checkOutput;

            try
            {
                (checkResult, checkOutput) = await Execute(convertedInput);
            }
            catch (Exception e)
            {
                // When Execute fails, self-healing is skipped even if it was requested.
                checkOutput = ConvertExceptionToCheckOutput(e);
                await WriteOutput(checkOutput);
                return -1;
            }

            // Without self-healing, only checkOutput is written. checkResult is not part of this
            // line.
            if (!bSelfHealing)
            {
                try
                {
                    await WriteOutput(checkOutput);
                    return 0;
                }
                catch (Exception e)
                {
                    // If serializing fails, a BaseCheckOutput holding the exception text is
                    // written instead, so the caller still gets a line that has a Message.
                    await WriteOutput(new BaseCheckOutput
                    {
                        Message = e.ToString()
                    });
                    return -1;
                }
            }

            SelfHealingResult selfHealingResult;
            TSelfHealingOutput selfHealingOutput;

            try
            {
                (selfHealingResult, selfHealingOutput) = await SelfHealing(selfHealingInput);
            }
            catch (Exception e)
            {
                // The check output is still reported next to the converted exception, but no
                // result fields are written on this path.
                selfHealingOutput = ConvertExceptionToSelfHealingOutput(e);
                await WriteOutput(new
                {
                    checkOutput = checkOutput,
                    selfHealingOutput = selfHealingOutput
                });
                return -1;
            }

            // The enum cast works by underlying value, so each SelfHealingResult must share its
            // number with the matching CheckResult. As an example, check Warning and self-healing
            // Error merge to Error.
            CheckResult combinedResult = MergeCheckResults(checkResult, (CheckResult)selfHealingResult);

            try
            {
                // The anonymous object's field names become the JSON property names the caller
                // reads, so renaming a field changes the protocol.
                await WriteOutput(new
                {
                    checkOutput = checkOutput,
                    checkResult = checkResult,
                    selfHealingOutput = selfHealingOutput,
                    selfHealingResult = selfHealingResult,
                    combinedResult = combinedResult
                });
                return 0;
            }
            catch (Exception e)
            {
                // Fallback if writing the combined record fails. Both the self-healing result and
                // the combined result are forced to Error, and the exception text becomes the
                // self-healing message.
                await WriteOutput(new
                {
                    checkOutput = checkOutput,
                    checkResult = checkResult,
                    selfHealingOutput = new BaseSelfHealingOutput { Message = e.ToString() },
                    selfHealingResult = SelfHealingResult.Error,
                    combinedResult = CheckResult.Error
                });
                return -1;
            }
        }

        /// <summary>
        /// Reads one line, decodes it from Base64, then from UTF-8, and deserializes the JSON as T.
        /// The work is synchronous and is wrapped in a completed task.
        /// </summary>
        private Task<T> ReadInput<T>()
        {
            string rawInput = Console.ReadLine();
            byte[] inputBytes = Convert.FromBase64String(rawInput);
            string inputJson = Encoding.UTF8.GetString(inputBytes);

            return Task.FromResult(JsonConvert.DeserializeObject<T>(inputJson));
        }

        private Task WriteOutput<T>(T output)
        {
            // This reverses ReadInput: JSON, then UTF-8 bytes, then Base64. The result has no line
            // breaks, so each output is exactly one console line.
            string serializedOutput = JsonConvert.SerializeObject(output);
            Console.WriteLine(Convert.ToBase64String(Encoding.UTF8.GetBytes(serializedOutput)));

            return Task.CompletedTask;
        }

        /// <summary>
        /// Error outranks Warning, and Warning outranks Success. An empty array returns Success.
        /// </summary>
        internal CheckResult MergeCheckResults(params CheckResult[] checkResult)
        {
            if (checkResult.Any(x => x == CheckResult.Error))
            {
                return CheckResult.Error;
            }
            if (checkResult.Any(x => x == CheckResult.Warning))
            {
                return CheckResult.Warning;
            }
            return CheckResult.Success;
        }
    }
}
