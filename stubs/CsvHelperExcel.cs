// Stand-in for CsvHelper.Excel, which no package registry serves: CsvHelper 7's parser and
// serializer over a ClosedXML workbook. Only the members the application calls.
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ClosedXML.Excel;
using CsvHelper.Configuration;

namespace CsvHelper.Excel
{
    /// <summary>
    /// Reads the used rows of the workbook's first worksheet, one string[] a row.
    /// </summary>
    public class ExcelParser : IParser
    {
        private readonly IXLWorksheet worksheet;
        private readonly int lastRow;
        private readonly int lastColumn;
        private int row;

        public ExcelParser(XLWorkbook workbook)
        {
            worksheet = workbook.Worksheets.First();
            var used = worksheet.RangeUsed();
            lastRow = used == null ? 0 : used.LastRow().RowNumber();
            lastColumn = used == null ? 0 : used.LastColumn().ColumnNumber();
            Context = new ReadingContext(TextReader.Null, new Configuration.Configuration(), false);
        }

        public IParserConfiguration Configuration { get { return Context.ParserConfiguration; } }

        public ReadingContext Context { get; private set; }

        public IFieldReader FieldReader { get { return null; } }

        public string[] Read()
        {
            if (row >= lastRow)
            {
                return null;
            }
            row++;
            var record = Enumerable.Range(1, lastColumn)
                .Select(column => worksheet.Cell(row, column).GetFormattedString())
                .ToArray();
            Context.Record = record;
            Context.Row = row;
            Context.RawRow = row;
            return record;
        }

        public Task<string[]> ReadAsync()
        {
            return Task.FromResult(Read());
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Writes each record as the next row of a new worksheet of the given workbook.
    /// </summary>
    public class ExcelSerializer : ISerializer
    {
        private readonly IXLWorksheet worksheet;
        private int row;

        public ExcelSerializer(XLWorkbook workbook)
        {
            worksheet = workbook.AddWorksheet("Sheet" + (workbook.Worksheets.Count + 1));
            Context = new WritingContext(TextWriter.Null, new Configuration.Configuration(), false);
        }

        public ISerializerConfiguration Configuration { get { return Context.SerializerConfiguration; } }

        public WritingContext Context { get; private set; }

        public void Write(string[] record)
        {
            row++;
            for (var column = 0; column < record.Length; column++)
            {
                worksheet.Cell(row, column + 1).SetValue(record[column]);
            }
        }

        public Task WriteAsync(string[] record)
        {
            Write(record);
            return Task.FromResult(0);
        }

        public void WriteLine()
        {
        }

        public Task WriteLineAsync()
        {
            return Task.FromResult(0);
        }

        public void Dispose()
        {
        }
    }
}
