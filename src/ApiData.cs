/*
 * Plain field-only types that Json.NET fills from the service's JSON replies. Version and
 * HotKeywords serve the startup checks, and Results holds a search page with category counts and
 * items, both sharing Results_Meta, whose counts stay strings.
 */
using System;
using System.Collections.Generic;

namespace Telvotia
{
    class ApiData
    {
    }
    public class Version
    {
        /// <summary>
        /// Compared with Config.Version, and a larger value opens the update dialog.
        /// </summary>
        public int version;
        public string link;
    }
    public class HotKeywords
    {
        public List<String> words;

    }
    public class Results_Meta
    {
        public string total;

        public string total_found;

        public string docs;

        public string time;

        public string hits;

        public string keyword;
    }

    public class Items_Cat
    {
        public string category;

        public int num;
    }

    public class Results_Cats
    {
        public List<Items_Cat> items;

        public Results_Meta meta;
    }

    public class Items_Result
    {
        public long category;

        public string cat_value;

        public string name;

        public string info_hash;

        /// <summary>
        /// Bytes, passed to FormatFileSize, which throws if this is negative.
        /// </summary>
        public long length;

        public long create_time;

        public long id;

        public long last_seen;
    }

    public class Results_Result
    {
        public List<Items_Result> items;

        public Results_Meta meta;
    }

    public class Results
    {
        public Results_Cats cats;

        public Results_Result result;
    }

}
