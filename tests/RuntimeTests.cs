    /*
     * xUnit tests for the runtime helpers: the set and array membership wrappers, how
     * ObjectToStringUtils writes values and method signatures with the language's type names, and
     * the console input system that signals reads. Point and Loop are sample objects for Append,
     * and Describe exists only so that its signature can be read by reflection.
     */
    namespace FileTree.Tests
    {
        public class RuntimeTests
        {
            /// <summary>
            /// Point inherits ToString from object, so Append writes its field values instead,
            /// giving "(1,p)".
            /// </summary>
            public class Point
            {
                public int X = 1;
                public string Name = "p";
            }

            public class Loop
            {
                /// <summary>
                /// The test points Self at the object itself to check that writing a cycle ends.
                /// </summary>
                public Loop Self;
            }

            /// <summary>
            /// Only the signature matters; MethodToString reads it by reflection.
            /// </summary>
            public static string Describe(int count, double[] values, System.Collections.Generic.List<long> list)
            {
                return "";
            }

            [Xunit.Fact]
            public void SetAndArrayMembership()
            {
                var plain = new PABCExtensions.IntSetMembership(new PABCSystem.NewSet<int>(1, 2, 3));
                Xunit.Assert.True(plain.Contains(2));
                Xunit.Assert.False(plain.Contains(5));

                // 456 and -56 both wrap to 200 when cast to byte (456 - 256 and -56 + 256), so
                // these two checks expect out-of-range values to be rejected rather than
                // truncated.
                var range = new PABCExtensions.ByteRangeSetMembership(new PABCSystem.NewSet<byte>(1, 200));
                Xunit.Assert.True(range.Contains(200));
                Xunit.Assert.False(range.Contains(456));
                Xunit.Assert.False(range.Contains(-56));

                var array = new PABCExtensions.IntArrayMembership(new[] { 4, 5 });
                Xunit.Assert.True(array.Contains(5));
                Xunit.Assert.False(array.Contains(6));
            }

            public static string Append(object o)
            {
                var res = new System.IO.StringWriter();
                // Each call starts with an empty stack, which AppendImpl passes on to every nested
                // Append call.
                PABCSystem_implementation______.ObjectToStringUtils.Append(o, new System.Collections.Generic.Stack<object>(), res);
                return res.ToString();
            }

            [Xunit.Fact]
            public void AppendWritesCollectionsSetsObjectsAndCycles()
            {
                // Nested arrays get square brackets, strings are written without quotes, null is
                // written as nil, and separators carry no spaces.
                Xunit.Assert.Equal("[1,[2,3],a,nil]", Append(new System.Collections.Generic.List<object> { 1, new[] { 2, 3 }, "a", null }));
                // A HashSet counts as a set type, so braces are used instead of brackets.
                Xunit.Assert.Equal("{1,2}", Append(new System.Collections.Generic.HashSet<int> { 1, 2 }));
                // 101 numbers from 0 to 100 are written. AppendImpl writes the separator before it
                // checks the limit, so after 99 the text ends ",99,...]"; this expectation implies
                // a limit of 100 elements.
                Xunit.Assert.EndsWith(",99,...]", Append(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Range(0, 101))));
                Xunit.Assert.Equal("(1,p)", Append(new Point()));
                var loop = new Loop();
                loop.Self = loop;
                // The object appears once and its repeat as "(...)", so writing stops instead of
                // recursing forever.
                Xunit.Assert.Equal("((...))", Append(loop));
                // A delegate goes through MethodToString with false: no name is written, only
                // parameter and result types in the language's names.
                Xunit.Assert.Equal("function(integer): boolean", Append(new System.Func<int, bool>(x => x > 0)));
            }

            [Xunit.Fact]
            public void MethodToStringWritesTheLanguageTypeNames()
            {
                var res = new System.IO.StringWriter();
                // With true the name and parameter names are written. double[] goes through the
                // array branch as "array of real", and List`1 loses its suffix in the generic
                // branch to give List<int64>.
                PABCSystem_implementation______.ObjectToStringUtils.MethodToString(typeof(RuntimeTests).GetMethod("Describe"), true, res);
                Xunit.Assert.Equal("function Describe(count: integer, values: array of real, list: List<int64>): string", res.ToString());
            }

            [Xunit.Fact]
            public void ReadSignalSystemAsksOnceForEachLine()
            {
                // The console streams belong to the whole process, so they are saved here and
                // restored in finally.
                var input = System.Console.In;
                var output = System.Console.Out;
                var written = new System.IO.StringWriter();
                System.Console.SetIn(new System.IO.StringReader("first\nsecond\n"));
                System.Console.SetOut(written);
                try
                {
                    var io = new __RedirectIOMode.__ReadSignalOISystem();
                    // The flag is static and persists between tests, so it is reset before the
                    // checks.
                    __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended = false;
                    Xunit.Assert.Equal("first", io.ReadLine());
                    Xunit.Assert.False(__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended);
                    // Peeking at the start of the second line is expected to send a request, which
                    // sets the flag.
                    Xunit.Assert.Equal('s', (char)io.peek());
                    Xunit.Assert.True(__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended);
                    Xunit.Assert.Equal('s', io.read_symbol());
                    Xunit.Assert.Equal('s', __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol);
                    // The remainder of the line is returned after the peeked and read 's', and the
                    // line's newline becomes the last symbol read.
                    Xunit.Assert.Equal("econd", io.ReadLine());
                    Xunit.Assert.Equal('\n', __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol);
                    var marker = __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadRequestMarker;
                    // Exactly two markers are expected, one for each line of input.
                    Xunit.Assert.Equal(marker + marker, written.ToString());
                }
                finally
                {
                    System.Console.SetIn(input);
                    System.Console.SetOut(output);
                }
            }
        }
    }
