/*
 * Fluent helpers for building a FileMetaInfo in one expression: each applies its change to the
 * instance or one of its sections in place and returns the same instance, typed as the caller's T
 * so a derived type keeps its type through the chain.
 */
using System;
using System.IO;
using MileNix.Linq;

namespace MileNix.IO
{
    public static class ExtensionOfFileMetaInfo
    {
        public static T SetFilePathWith<T>(this T source, FileInfo value)
            where T : FileMetaInfo
        {
            source.FilePath = value;
            return source;
        }

        public static T EditFileCreationInfo<T>(this T source, Action<FileCreationInfo> action)
            where T : FileMetaInfo
        {
            action(source.FileCreationInfo);
            return source;
        }

        public static T EditDPGSideInfo<T>(this T source, Action<DPGSideInfo> action)
            where T : FileMetaInfo
        {
            action(source.DPGSideInfo);
            return source;
        }

        public static T EditPCSideInfo<T>(this T source, Action<PCSideInfo> action)
            where T : FileMetaInfo
        {
            action(source.PCSideInfo);
            return source;
        }
    }
}
