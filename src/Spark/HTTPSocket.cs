/*
 * Sends a raw HTTP request string once the TCP connection is up and parses the response bytes into
 * headers and body. Each packet is appended to any leftover unparsed bytes, and headers are read
 * line by line. The body is gathered per chunk for chunked transfer encoding, or until
 * Content-Length bytes have arrived, and then raised as a DATA event holding only the body. Parse
 * state is reset on every connect and close.
 */
using UnityEngine;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SLua;

namespace Spark
{
    [CustomLuaClass]
    public class HTTPSocket : TCPSocket
    {
        public HTTPSocket()
        {
            m_RecvBuf = new ByteArray();
            m_ChunkedBuf = new ByteArray();
            m_ResponseHeaders = new WebHeaderCollection();
        }

        ~HTTPSocket()
        {
            this.m_RecvBuf.Clear();
            this.m_RecvBuf = null;
        }

        /// <summary>
        /// Size of the chunk being read; a nonzero value means its size line was consumed and its
        /// data is still awaited.
        /// </summary>
        int m_ChunkSize;
        int m_ContentLength;
        bool m_HeaderReceived;
        /// <summary>
        /// Unparsed tail of earlier packets; when it is non-empty, the next packet is appended and
        /// parsing restarts at the start of the combined bytes.
        /// </summary>
        ByteArray m_RecvBuf;
        ByteArray m_ChunkedBuf;
        string m_RequestString;
        WebHeaderCollection m_ResponseHeaders;
        public WebHeaderCollection responseHeaders { get { return m_ResponseHeaders; } }

        public void ConnectAndSend(string host, int port, string request)
        {
            this.m_RequestString = request;
            this.Connect(host, port);
        }

        protected override bool OnClosed()
        {
            this.m_HeaderReceived = false;
            this.m_ContentLength = this.m_ChunkSize = 0;
            this.m_ResponseHeaders.Clear();
            this.m_RecvBuf.length = this.m_RecvBuf.position = 0;
            this.m_ChunkedBuf.length = this.m_ChunkedBuf.position = 0;
            return true;
        }

        protected override bool OnConnected(bool success)
        {
            // Resets the parser so a reused socket starts clean; after a failed connect the Send
            // below returns at once because the status is no longer Connected.
            this.OnClosed();

            if(!string.IsNullOrEmpty(this.m_RequestString)) {
                var buf = Encoding.UTF8.GetBytes(this.m_RequestString);
                this.Send(buf, 0, buf.Length);
            }

            return true;
        }

        /// <summary>
        /// Always returns false, so OnTick never raises the raw bytes; only parsed bodies leave,
        /// through DispatchResponse.
        /// </summary>
        protected override bool OnReceived(byte[] data)
        {
            var offset = 0;
            var count = data.Length;

            if(this.m_RecvBuf.length > 0) {
                this.m_RecvBuf.WriteBytes(data);
                data = this.m_RecvBuf.GetBytes();
                count = this.m_RecvBuf.length;
            }

            if(!this.m_HeaderReceived) {
                if(!this.ReadHeaders(data, ref offset, count)) {
                    this.KeepRemaining(data, offset, count);
                    return false;
                }

                if(this.m_ContentLength == 0) {
                    var length = this.m_ResponseHeaders[HttpResponseHeader.ContentLength];
                    if(!string.IsNullOrEmpty(length)) {
                        this.m_ContentLength = Convert.ToInt32(length);
                    }
                }

                if(offset == count) {
                    this.KeepRemaining(data, offset, count);
                    return false;
                }
            }

            // transfer chunk
            if(this.m_ResponseHeaders[HttpResponseHeader.TransferEncoding] == "chunked") {
                while(true) {
                    // 1 new chunk
                    if(this.m_ChunkSize == 0) {
                        var length = 0;
                        var value = string.Empty;
                        if(!this.ReadLine(data, ref offset, count, out value, out length)) {
                            break;
                        }

                        // Size lines are hex, so "1a" gives 26; a value that parses as negative
                        // closes the connection.
                        this.m_ChunkSize = Convert.ToInt32(value, 16);
                        if(this.m_ChunkSize < 0) {
                            this.m_ChunkSize = 0;
                            this.Close();
                            return false;
                        }
                    }

                    // 2 ending
                    if(this.m_ChunkSize == 0) {
                        this.m_HeaderReceived = false;
                        if(!this.ReadHeaders(data, ref offset, count)) {
                            break;
                        }
                    // 3 data
                    } else {
                        // Waits until the whole chunk and its trailing CRLF are present; size 26
                        // with 20 bytes left breaks, since 26 > 18, and the size stays set so the
                        // next packet resumes at the data.
                        if(this.m_ChunkSize > count - offset - 2) {
                            break;
                        }
                        this.m_ChunkedBuf.WriteBytes(data, offset, this.m_ChunkSize);
                        offset += this.m_ChunkSize + 2;
                        this.m_ChunkSize = 0;
                        // Each chunk is raised as its own DATA event rather than joined into one
                        // body.
                        this.DispatchResponse();
                    }
                }
            // content length
            } else if(this.m_ContentLength > 0) {
                this.m_ChunkedBuf.WriteBytes(data, offset);
                offset = count;
                // The body is dispatched only when the collected length equals Content-Length
                // exactly.
                if(this.m_ChunkedBuf.length == this.m_ContentLength) {
                    this.DispatchResponse();
                }
            // content
            } else {
                // A response with neither chunked encoding nor a positive Content-Length is not
                // read; the connection is closed.
                this.Close();
                return false;
            }

            this.KeepRemaining(data, offset, count);
            return false;
        }

        void KeepRemaining(byte[] data, int offset, int count)
        {
            // Drops everything already parsed and keeps only the bytes from offset on, so the next
            // packet continues from there.
            this.m_RecvBuf.length = 0;
            this.m_RecvBuf.position = 0;
            if(offset < count) {
                this.m_RecvBuf.WriteBytes(data, offset);
            }
        }

        /// <summary>
        /// Reads one LF-terminated line and skips CR bytes, so "1a\r\n" gives value "1a", length 2
        /// and offset +4. Without an LF it returns false and leaves offset unchanged.
        /// </summary>
        bool ReadLine(byte[] data, ref int offset, int count, out string value, out int length)
        {
            value = string.Empty;
            length = 0;

            var tempOffset = offset;
            while(tempOffset < count) {
                var b = data[tempOffset++];
                if(b == 0x0d) {
                } else if(b == 0x0a) {
                    if(length > 0) {
                        value = Encoding.UTF8.GetString(data, offset, length);
                    }
                    offset = tempOffset;
                    return true;
                } else {
                    length++;
                }
            }
            return false;
        }

        /// <summary>
        /// Consumes header lines until the blank line, which sets m_HeaderReceived; lines without a
        /// colon are skipped. If the data runs out first it returns false, with offset after the
        /// last complete line.
        /// </summary>
        bool ReadHeaders(byte[] data, ref int offset, int count)
        {
            while(true) {
                var length = 0;
                var value = string.Empty;

                if(!this.ReadLine(data, ref offset, count, out value, out length)) {
                    return false;
                }
                if(length == 0) {
                    this.m_HeaderReceived = true;
                    return true;
                }
                if(value.IndexOf(":") < 0) {
                    continue;
                }
                if(WebHeaderCollection.IsRestricted(value.Substring(0, value.IndexOf(":")), true)) {
                    this.m_ResponseHeaders.Add(value);
                }
            }
        }

        void DispatchResponse()
        {
            // Copies the collected body into a new ByteArray so the buffer can be reused for the
            // next chunk or response.
            this.m_ChunkedBuf.position = 0;
            var response = new ByteArray(this.m_ChunkedBuf.length);
            this.m_ChunkedBuf.ReadByteArray(response);
            this.m_ChunkedBuf.length = this.m_ChunkedBuf.position = 0;

            if(this.HasEventListener(SocketEvent.DATA)) {
                this.DispatchEvent(new SocketEvent(SocketEvent.DATA, response));
            }
        }
    }
}
