/*
 * Calls the static helpers of SimpliFileLibrary directly, with no window involved. The tests cover
 * path splitting, editing of config lines, size formatting and a quick sort that reorders a data
 * vector together with its keys. The alias makes Convert refer to the library's class rather than
 * System.Convert.
 */
using System;
using System.Linq;
using SimpliFileLibrary;
using Xunit;
using Convert = SimpliFileLibrary.Convert;

public class LibraryTests
{
    [Fact]
    public void pathHelpersSplitAtEitherSeparator()
    {
        // The number goes before the extension. Without an extension it is appended at the end,
        // and the dot in the folder "a.b" is not taken for one.
        Assert.Equal("out\\New File2.txt", Functions.addSeqNumber("out\\New File.txt", 2));
        Assert.Equal("/tmp/a.b/list3", Functions.addSeqNumber("/tmp/a.b/list", 3));
        // Both separators count, and the path is cut after whichever comes last.
        Assert.Equal("/tmp/x\\", Functions.getPathOnly("/tmp/x\\f.txt", "\\"));
        Assert.Equal("f.txt", Functions.getNameFromPath("/tmp\\x/f.txt", "\\"));
        Assert.Equal("", Functions.getExtOnly("/tmp/a.b/list"));
        // Only the last extension is removed.
        Assert.Equal("archive.tar", Functions.getNameOnly("archive.tar.gz"));
        // A path already ending in either separator is left as it is; otherwise the given
        // separator is appended.
        Assert.Equal("/tmp/", Functions.addSlash("/tmp/", "\\"));
        Assert.Equal("C:\\tmp\\", Functions.addSlash("C:\\tmp", "\\"));
        // The shortened text is exactly 20 characters and keeps the file name at its end.
        string shortened = Functions.getFileNameFormatted("/a/very/long/path/to/some/folder/with/a/file.txt", 20, "\\");
        Assert.Equal(20, shortened.Length);
        Assert.EndsWith("file.txt", shortened);
    }

    [Fact]
    public void configLinesSplitAtFirstEqualsSign()
    {
        // The line is split at the first '=', so values may contain '='.
        Assert.Equal("comment", Functions.getConfField("comment=a=b"));
        Assert.Equal("a=b", Functions.getConfValue("comment=a=b"));
        Assert.Equal("", Functions.getConfValue("comment"));
        java.util.Vector conf = Convert.stringArrayToVector(new[] { "a=1", "ab=2" });
        // Only the line whose field is exactly "a" is replaced, so "ab=2" stays; "b" matches no
        // field and is appended as a new line.
        conf = Functions.setConfValue(Functions.setConfValue(conf, "a", "3"), "b", "4");
        Assert.Equal(new object[] { "a=3", "ab=2", "b=4" }, Enumerable.Range(0, conf.size()).Select(conf.elementAt));
    }

    [Fact]
    public void fileSizesShowTheirUnit()
    {
        // Below 1024 the size is shown whole in B. 1536 is 1.5 × 1024, which gives "1.50 KB"; the
        // second argument sets the number of decimals.
        Assert.Equal("1023 B", Functions.displayFileSize(1023, 2));
        Assert.Equal("1.50 KB", Functions.displayFileSize(1536, 2));
        Assert.Equal("2.0 MB", Functions.displayFileSize(2 * 1048576, 1));
        Assert.Equal("3.00 GB", Functions.displayFileSize(3.0 * 1073741824, 2));
    }

    [Fact]
    public void quickSortMovesDataWithKeys()
    {
        // A fixed seed gives the same keys on every run, and 200 keys drawn from 50 values force
        // many duplicates.
        Random random = new Random(7);
        long[] keys = Enumerable.Range(0, 200).Select(i => (long) random.Next(50)).ToArray();
        java.util.Vector data = Convert.stringArrayToVector(keys.Select(key => "file" + key).ToArray());
        Sort.quickSort(keys, data);
        Assert.Equal(keys.OrderBy(key => key), keys);
        // Every data entry still matches its key, so entries move in step with their keys.
        Assert.Equal(keys.Select(key => "file" + key), Enumerable.Range(0, data.size()).Select(i => data.elementAt(i).ToString()));
        string[] names = Enumerable.Range(0, 100).Select(i => "n" + random.Next(30)).ToArray();
        java.util.Vector same = Convert.stringArrayToVector(names);
        // A vector is sorted by itself, and the expected order is ordinal.
        Sort.quickSort(same, same);
        Assert.Equal(names.OrderBy(name => name, StringComparer.Ordinal), Enumerable.Range(0, same.size()).Select(i => same.elementAt(i).ToString()));
    }
}
