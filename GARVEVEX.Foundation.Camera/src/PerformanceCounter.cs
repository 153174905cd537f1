using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace GARVEVEX.Foundation.Camera
{
    /// <summary>
    /// Process-wide static timing store: live stopwatches keyed by guid, fixed lists per KeyMetric
    /// and named custom lists.
    /// </summary>
    public static class PerformanceCounter
    {
        /// <summary>
        /// Individual counters (timers).
        /// </summary>
        static ConcurrentDictionary<string, Stopwatch> counters = new ConcurrentDictionary<string, Stopwatch>();

        /// <summary>
        /// Stat for key metric.
        /// </summary>
        public enum KeyMetric
        {
            /// <summary>
            /// Each value gets an empty list when the class loads, so key metric lookups never miss
            /// unless a value is added later and skipped.
            /// </summary>
            ImageManipulation, Scaling, Rotating, Cropping, Decoding, Encoding, Writing, BarcodeHit, BarcodeNoHit,
            ScannerImageClosedTime, ScannerPlanarYUVLuminanceSourceTime, ScannerCropTime, ScannerRotationTime, ScannerBarcodeReaderSuccessDecodeTime, ScannerBarcodeReaderFailDecodeTime
        };
        /// <summary>
        /// Only the dictionaries are concurrent; the inner List&lt;double&gt; instances are plain
        /// lists, so each is locked while it is added to, read or cleared.
        /// </summary>
        static ConcurrentDictionary<KeyMetric, List<double>> keyMetrics = new ConcurrentDictionary<KeyMetric, List<double>>(
            EnumUtil.GetValues<KeyMetric>().Select(k => new KeyValuePair<KeyMetric, List<double>>(k, new List<double>())));

        /// <summary>
        /// Custom metrics exist only after TryCreateCustomMetric; adds to an unknown key are
        /// dropped.
        /// </summary>
        static ConcurrentDictionary<string, List<double>> customMetrics = new ConcurrentDictionary<string, List<double>>();

        /// <summary>
        /// Start a counter (timer). A guid is generated to reference the time entry.
        /// </summary>
        /// <returns>The guid used to reference the current timer.</returns>
        public static string Start() {
            // A fresh guid per call means two timers never share a key, so TryAdd is expected to
            // succeed.
            string guid = Guid.NewGuid().ToString(); // Create a unique referencing guid.
            Stopwatch stopwatch = new Stopwatch(); // Create new stop watch for the timer.
            counters.TryAdd(guid, stopwatch); // Try add the stop watch to stop watch list.
            // Started after registration so the time spent adding to the dictionary is not
            // counted.
            stopwatch.Start(); // Start the stop watch.
            return guid; // Return the referencing guid.
        }

        /// <summary>
        /// Do not use this method unless you are getting realtime elapsed time results.
        /// </summary>
        /// <param name="guid">The guid to reference the appropriate timer.</param>
        /// <returns>The elapsed time of the timer.</returns>
        public static TimeSpan Elapsed(string guid) {
            // An unknown or already stopped guid reads as zero rather than throwing.
            if (counters.TryGetValue(guid, out Stopwatch stopwatch)) {
                return stopwatch.Elapsed;
            }
            return TimeSpan.Zero;
        }

        /// <summary>
        /// Stop the counter (timer) specified by the guid.
        /// </summary>
        /// <param name="guid">The guid to reference the appropriate timer.</param>
        /// <returns>The elapsed time of the timer.</returns>
        public static TimeSpan Stop(string guid) {
            // Unknown or already stopped guids return zero, so stopping twice is harmless.
            if (!counters.ContainsKey(guid))
            {
                return TimeSpan.Zero;
            }

            // Stopping removes the entry, so the returned span is the only record of this timing;
            // callers must pass it on themselves.
            Stopwatch stopwatch = counters[guid]; // Get the stop watch object.
            stopwatch.Stop(); // Stop the timer.

            // Clean up the memory.
            counters.TryRemove(guid, out _);

            return stopwatch.Elapsed; // Return the elapsed time.
        }


        /// <summary>
        /// Try to create a space for a new custom metric.
        /// </summary>
        /// <param name="key">The name of the metric.</param>
        /// <returns>A boolean of weather the new metric has been created.</returns>
        public static bool TryCreateCustomMetric(string key) {
            // Returns false if the name already exists, leaving its existing data untouched.
            return customMetrics.TryAdd(key, new List<double>());
        }

        /// <summary>
        /// Add time to a new custom metric.
        /// </summary>
        /// <param name="key">The name of the metric.</param>
        /// <param name="value">The time spent in ms</param>
        public static void AddTimeToCustomMetric(string key, double value) {
            // Values are stored as given, without the two-decimal rounding applied to key metrics.
            if (!customMetrics.TryGetValue(key, out List<double> list)) return;
            lock (list) list.Add(value);
        }

        /// <summary>
        /// Get the custom metric list (the value an instance of single time)
        /// </summary>
        /// <param name="key">The name of the metric.</param>
        /// <returns>The list of time data added to the particular metric.</returns>
        public static List<double> GetCustomMetric(string key) {
            // Returns the live list, not a copy, so callers see and can change later additions.
            if (customMetrics.ContainsKey(key))
                return customMetrics[key];
            // Null marks a metric that was never created, unlike an existing empty list.
            return null;
        }

        /// <summary>
        /// Get the custom metric dataset specified by a particular range.
        /// </summary>
        /// <param name="key">The name of the metric.</param>
        /// <param name="datasetLimit">How many data points to go back for.</param>
        /// <returns>The list of time data added to the particular metric.</returns>
        public static List<double> GetCustomMetricRange(string key, int datasetLimit) {
            List<double> ds = GetCustomMetric(key);
            if (ds != null) lock (ds) {
                // Takes the oldest entries from the start of the list, not the most recent; a
                // limit of 10 on 4 values gives all 4. A negative limit makes GetRange throw.
                int dataLimit = datasetLimit > ds.Count ? ds.Count : datasetLimit;
                return ds.GetRange(0, dataLimit);
            }
            return null;
        }

        /// <summary>
        /// Gets the custom metric average.
        /// </summary>
        /// <param name="key">The name of the metric.</param>
        /// <returns>The average time from the specified metric.</returns>
        public static double GetCustomMetricAverage(string key) {
            List<double> ds = GetCustomMetric(key);
            // Zero covers both a missing metric and one with no data, so callers cannot tell them
            // apart.
            if (ds == null) return 0;
            lock (ds) return ds.Count == 0 ? 0 : ds.Average();
        }

        /// <summary>
        /// Gets the custom metric average.
        /// </summary>
        /// <param name="key">The name of the metric.</param>
        /// <param name="datasetLimit">How many data points to go back for.</param>
        /// <returns>The average time from the specified metric.</returns>
        public static double GetCustomMetricAverageRange(string key, int datasetLimit) {
            List<double> ds = GetCustomMetricRange(key, datasetLimit);
            if (ds != null && ds.Count > 0) {
                return ds.Average();
            }
            return 0;
        }

        /// <summary>
        /// Get all custom metrics (list of all times).
        /// </summary>
        /// <returns>A dictionary which contains metric data. Value is the list of times for each data instance.</returns>
        public static Dictionary<string, List<double>> GetAllCustomMetrics() {
            // Copies the map but shares the inner lists with the live store.
            return new Dictionary<string, List<double>>(customMetrics);
        }

        /// <summary>
        /// Get all custom metrics average (list of all times).
        /// </summary>
        /// <returns>A dictionary which contains metric average time data. Value is the average time for a given metric.</returns>
        public static Dictionary<string, double> GetAllCustomMetricsAverage() {
            Dictionary<string, double> metrics = new Dictionary<string, double>();
            foreach (KeyValuePair<string, List<double>> metric in customMetrics) {
                metrics.Add(metric.Key, GetCustomMetricAverage(metric.Key));
            }
            return metrics;
        }


        /// <summary>
        /// Get all custom metrics for a given range (list of all times).
        /// </summary>
        /// <param name="datasetLimit">How many data points to go back for.</param>
        /// <returns>A dictionary which contains metric data. Value is the list of times for each data instance.</returns>
        public static Dictionary<string, List<double>> GetAllCustomMetricsRange(int datasetLimit) {
            Dictionary<string, List<double>> metrics = new Dictionary<string, List<double>>();
            foreach (KeyValuePair<string, List<double>> metric in customMetrics) {
                metrics.Add(metric.Key, GetCustomMetricRange(metric.Key, datasetLimit));
            }
            return metrics;
        }

        /// <summary>
        /// Get all custom metrics average (list of all times).
        /// </summary>
        /// <param name="datasetLimit">How many data points to go back for.</param>
        /// <returns>A dictionary which contains metric average time data. Value is the average time for a given metric.</returns>
        public static Dictionary<string, double> GetAllCustomMetricsAverageRange(int datasetLimit) {
            Dictionary<string, double> metrics = new Dictionary<string, double>();
            foreach (KeyValuePair<string, List<double>> metric in customMetrics) {
                metrics.Add(metric.Key, GetCustomMetricAverageRange(metric.Key, datasetLimit));
            }
            return metrics;
        }

        /// <summary>
        /// Clear all custom metric data.
        /// </summary>
        public static void ClearCustomMetrics() {
            // Removes the metric names as well, so they must be created again before new times are
            // kept.
            customMetrics.Clear();
        }


        /// <summary>
        /// Add time to a key metric.
        /// </summary>
        /// <param name="key">The name of the key metric.</param>
        /// <param name="value">The time spent in ms</param>
        public static void AddTimeToKeyMetric(KeyMetric key, double value) {
            if (keyMetrics.ContainsKey(key))
            {
                // Example: 12.345 is stored as 12.35, and 12.344 as 12.34.
                value = Math.Round(value, 2, MidpointRounding.AwayFromZero); // Round time value to decimal point 2.
                lock (keyMetrics[key]) keyMetrics[key].Add(value); // Add to the key metric list.
            }
        }

        /// <summary>
        /// Gets the key metric. This is the list of values added. A value is an instance of a time.
        /// </summary>
        /// <param name="key">The name of the key metric.</param>
        /// <returns>The list of time data added to the particular metric.</returns>
        public static List<double> GetKeyMetric(KeyMetric key) {
            // Returns a copy, unlike GetCustomMetric, so callers cannot change stored data.
            lock (keyMetrics[key]) return keyMetrics[key].ToList();
        }

        /// <summary>
        /// Gets the key metric.
        /// </summary>
        /// <param name="key">The name of the key metric.</param>
        /// <param name="dataLimit">How many data points to go back for.</param>
        /// <returns>The list of time data added to the particular metric.</returns>
        public static List<double> GetKeyMetricRange(KeyMetric key, int dataLimit) {
            List<double> ds = keyMetrics[key];
            lock (ds) {
                int limit = ds.Count < dataLimit ? ds.Count : dataLimit;
                // Returns a copy of the first entries; a negative limit throws.
                return ds.GetRange(0, limit);
            }
        }

        /// <summary>
        /// Gets the key metric average.
        /// </summary>
        /// <param name="key">The name of the key metric.</param>
        /// <returns>The average time from the specified key metric.</returns>
        public static double GetKeyMetricAverage(KeyMetric key) {
            // Passing the full count averages every stored value.
            return GetKeyMetricAverageRange(key, keyMetrics[key].Count);
        }

        /// <summary>
        /// Gets the key metric average specified by a data range.
        /// </summary>
        /// <param name="key">The name of the metric.</param>
        /// <param name="dataLimit">How many data points to go back for.</param>
        /// <returns>The average time from the specified metric.</returns>
        public static double GetKeyMetricAverageRange(KeyMetric key, int dataLimit) {
            List<double> ds = keyMetrics[key];
            lock (ds) {
                // Avoids Average throwing on an empty list.
                if (ds.Count == 0) return 0;

                dataLimit = ds.Count < dataLimit ? ds.Count : dataLimit;
                return ds.GetRange(0, dataLimit).Average();
            }
        }

        /// <summary>
        /// Get all key metrics.
        /// </summary>
        /// <returns>A dictionary which contains metric data. Value is the list of times for each data instance.</returns>
        public static Dictionary<KeyMetric, List<double>> GetAllKeyMetrics() {
            // Copies the map but shares the inner lists with the live store.
            return new Dictionary<KeyMetric, List<double>>(keyMetrics);
        }

        /// <summary>
        /// Get all key metrics specified by a particular data range.
        /// </summary>
        /// <param name="dataLimit">How many data points to go back for.</param>
        /// <returns>A dictionary which contains metric data. Value is the list of times for each data instance.</returns>
        public static Dictionary<KeyMetric, List<double>> GetAllKeyMetricRange(int dataLimit) {
            Dictionary<KeyMetric, List<double>> metrics = new Dictionary<KeyMetric, List<double>>();
            foreach (KeyValuePair<KeyMetric, List<double>> metric in keyMetrics) {
                metrics.Add(metric.Key, GetKeyMetricRange(metric.Key, dataLimit));
            }
            return metrics;
        }

        /// <summary>
        /// Get all key metrics average times.
        /// </summary>
        /// <returns>A dictionary which contains metric average times. Value is the average time for a given key.</returns>
        public static Dictionary<KeyMetric, double> GetAllKeyMetricAverage() {
            Dictionary<KeyMetric, double> metrics = new Dictionary<KeyMetric, double>();
            foreach (KeyValuePair<KeyMetric, List<double>> metric in keyMetrics) {
                metrics.Add(metric.Key, GetKeyMetricAverage(metric.Key));
            }
            return metrics;
        }

        /// <summary>
        /// Get all key metrics average times based of a data limit range.
        /// </summary>
        /// <param name="dataLimit">How many data points to go back for.</param>
        /// <returns>A dictionary which contains metric average times. Value is the average time for a given key.</returns>
        public static Dictionary<KeyMetric, double> GetAllKeyMetricAverageRange(int dataLimit) {
            Dictionary<KeyMetric, double> metrics = new Dictionary<KeyMetric, double>();
            foreach (KeyValuePair<KeyMetric, List<double>> metric in keyMetrics) {
                metrics.Add(metric.Key, GetKeyMetricAverageRange(metric.Key, dataLimit));
            }
            return metrics;
        }

        /// <summary>
        /// Clear all key metric data.
        /// </summary>
        public static void ClearKeyMetrics() {
            // Empties each list but keeps every key, so key metrics stay usable without being
            // created again.
            foreach (KeyValuePair<KeyMetric, List<double>> metric in keyMetrics)
            {
                lock (metric.Value) metric.Value.Clear();
            }
        }
    }

}
