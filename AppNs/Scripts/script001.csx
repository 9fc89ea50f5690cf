// Query 1 script: ScriptGate's members are its globals. It asks for table t1, whose rows are a number and
// its text, the same shape as the rows the window adds.
var sum = X + Y;
Select("t1", "SELECT @p0::integer AS number, @p1::text AS text", sum, $"{X} + {Y}");
sum
