// Stand-in for the command server (a server that commands TCPtz, not rebuilt).
// A WebSocket server on 127.0.0.1:8888: prints each message the program sends, and sends each
// line typed on its standard input to the connected program.
// Run: node stubs/server.js   (after `npm install` in stubs/)
const { WebSocketServer } = require('ws');
const readline = require('readline');

const server = new WebSocketServer({ host: '127.0.0.1', port: 8888 });
server.on('listening', () => console.log('listening on ws://127.0.0.1:8888'));
server.on('connection', (socket) => {
  console.log('connected');
  socket.on('message', (data) => console.log(data.toString()));
  socket.on('close', () => console.log('closed'));
});

readline.createInterface({ input: process.stdin }).on('line', (line) => {
  for (const socket of server.clients) {
    socket.send(line);
  }
});
